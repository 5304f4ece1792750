/*
 * Plays the city intro on fixed timers. The camera pans linearly to x -19 over 19 s, then eases to
 * -20 over 2 s, and at 21 s the follow script takes over. Text objects are switched on or faded
 * out at set times, all scheduled by Invoke in Start.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class CitySceneScript : MonoBehaviour
{
    [SerializeField]
    private GameObject mainCamera;
    [SerializeField]
    private CameraFollow cameraFollow;
    [SerializeField]
    private AudioSource bgm_M;
    [SerializeField]
    private GameObject[] chText;
    void Start()
    {
        // The second tween is delayed 19 s so it starts where the linear pan ends, since both
        // tweens drive x.
        mainCamera.transform.DOMoveX(-19, 19).SetEase(Ease.Linear);
        mainCamera.transform.DOMoveX(-20, 2).SetDelay(19);
        Invoke("Cameralocked", 21f);
        Invoke("Test1Show", 3.1f);
        Invoke("Test2Show", 7);
        Invoke("Test1Hide", 10);
        Invoke("Test3Show", 12);
        Invoke("Test4Show", 15.5f);
        Invoke("Test2Hide", 20);
        Invoke("Test5Show", 18);
        Invoke("Test6Show", 24);
        Invoke("Test7Show", 32);
    }

    void Cameralocked()
    {
        cameraFollow.enabled = true;
    }
    void Test7Show()
    {
        chText[7].active = true;
        chText[10].active = true;
    }
    void Test6Show()
    {
        chText[6].active = true;
    }
    void Test5Show()
    {
        chText[4].active = true;
    }
    void Test2Hide()
    {
        // Each fade needs its target to carry the named component: indices 2 and 3 need Text, and
        // index 5 needs Image.
        chText[2].GetComponent<Text>().DOFade(0, 3);
        chText[3].GetComponent<Text>().DOFade(0, 3);
        chText[5].GetComponent<Image>().DOFade(0, 3);
    }
    void Test1Hide()
    {
        chText[0].GetComponent<Text>().DOFade(0, 3);
        chText[1].GetComponent<Text>().DOFade(0, 3);
    }
    void Test1Show()
    {
        chText[0].active = true;
    }
    void Test2Show()
    {
        chText[1].active = true;
    }
    void Test3Show()
    {
        chText[2].active = true;
    }
    void Test4Show()
    {
        chText[3].active = true;
    }
    private void BGM_M_Play()
    {
        bgm_M.Play();
    }
    void Update()
    {
        
    }
}
