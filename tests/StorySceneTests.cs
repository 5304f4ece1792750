using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// J18: the story scene of the office, angry Nell, training, Tredre and the city.
public class StorySceneTests : SceneTest
{
    [Fact]
    public void CityPansCameraShowsCaptionsInOrderAndHandsCameraToFollow()
    {
        GameObject camera = Make("Main Camera");
        CameraFollow follow = camera.AddComponent<CameraFollow>();
        follow.enabled = false;
        follow.camera = camera;
        follow.isFollow = false;
        GameObject[] captions = Enumerable.Range(0, 11).Select(i => Make("Caption" + i, null, typeof(RectTransform), i == 5 ? typeof(Image) : typeof(Text))).ToArray();
        foreach (GameObject c in captions) c.SetActive(false);
        CitySceneScript city = Add<CitySceneScript>("CityScene");
        Host.Set(city, "mainCamera", camera);
        Host.Set(city, "cameraFollow", follow);
        Host.Set(city, "chText", captions);

        Seconds(3.2f);
        Assert.True(captions[0].activeSelf);
        Assert.False(captions[1].activeSelf);
        Assert.Equal(-19f * 3.2f / 19, camera.transform.position.x, 1);
        Seconds(4);
        Assert.True(captions[1].activeSelf);
        Seconds(6);
        Assert.Equal(0, captions[0].GetComponent<Text>().color.a, 2);
        Assert.True(captions[2].activeSelf);
        Assert.False(captions[3].activeSelf || follow.enabled);
        Seconds(8);
        Assert.True(captions[3].activeSelf && captions[4].activeSelf);
        Assert.Equal(-20, camera.transform.position.x, 3);
        Assert.True(follow.enabled);
        Seconds(12);
        Assert.True(captions[6].activeSelf && captions[7].activeSelf && captions[10].activeSelf);
        Assert.False(captions[5].activeSelf || captions[8].activeSelf || captions[9].activeSelf);
    }

    [Fact]
    public void CityTitlesSlideFadeAndLeave()
    {
        GameObject titleGroup = Make("TitleGroup");
        GameObject title = UiImage("Title", titleGroup.transform);
        title.GetComponent<Image>().color = new Color(1, 1, 1, 0);
        title.AddComponent<CityTitleShowScript>();
        GameObject caption = Make("Caption", null, typeof(RectTransform), typeof(Text));
        caption.GetComponent<Text>().color = new Color(1, 1, 1, 0);
        CityTestShowScript show = caption.AddComponent<CityTestShowScript>();
        Host.Set(show, "showTime", 1f);
        Host.Set(show, "keepTime", 3f);
        Host.Set(show, "hideTime", 1f);
        Host.Set(show, "targetPositionX", 30f);

        Seconds(1.1f);
        Assert.Equal(47, title.transform.localPosition.x, 3);
        Assert.Equal(1, title.GetComponent<Image>().color.a, 3);
        Assert.Equal(1, caption.GetComponent<Text>().color.a, 3);
        Seconds(3);
        Assert.Equal(30, caption.transform.localPosition.x, 3);
        Assert.Equal(0, caption.GetComponent<Text>().color.a, 3);
        Seconds(2.5f);
        Assert.Equal(67, title.transform.localPosition.x, 3);
        Assert.Equal(0, title.GetComponent<Image>().color.a, 3);
        Assert.True(titleGroup.activeSelf);
        Seconds(1.5f);
        Assert.False(titleGroup.activeSelf);
    }

    [Fact]
    public void NineFairyMasterSquashesJumpsAndLeavesSmoke()
    {
        GameObject master = Make("NineFairyMaster");
        GameObject smoke = Make("Smoke2");
        smoke.SetActive(false);
        NineFairyMasterAnimatorScript fairy = Add<NineFairyMasterAnimatorScript>("NineFairy");
        Host.Set(fairy, "NineFairyMasterObj", master);
        Host.Set(fairy, "Smoke2", smoke);

        Seconds(0.2f);
        Assert.Equal(1.3f, master.transform.localScale.x, 2);
        Assert.Equal(0.7f, master.transform.localScale.y, 2);
        Seconds(0.4f);
        Assert.Equal(1, master.transform.localScale.x, 3);
        Seconds(1.32f);
        Assert.True(smoke.activeSelf);
        Assert.True(master.activeSelf);
        Seconds(0.1f);
        Assert.False(master.activeSelf);
    }
}
