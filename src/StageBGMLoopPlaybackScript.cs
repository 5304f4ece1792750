/*
 * Keeps one stage BGM playing across scenes, using the "BGM_Loop" preference as a shared flag. A
 * value of 0 means none is playing, 1 means one copy is playing and kept with DontDestroyOnLoad,
 * and 2 fades it out. Build index 1 resets the flag to 0 and destroys the player, so the next
 * stage scene starts a fresh copy.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StageBGMLoopPlaybackScript : MonoBehaviour
{
    // 在Stage1_1中单独设置一个BGM管理器。
    // 当关卡跳转的时候进行判定。
    // 如果是Stage1_1以外的关卡.
    // 当未启用过BGM且键值为0则启用本次BGM并改变键值为1。不销毁.
    // 当BGM已被启用且键值为1则不启用本次BGM。销毁.
    // 如果是Stage1_1
    // BGM立刻改变为0

    // 如果播放中键值更新为2,则淡出.


    [SerializeField] bool isPlay;

    // Start is called before the first frame update
    void Start()
    {
        if (SceneManager.GetActiveScene().buildIndex != 1)
        {
            // The first copy to find the flag at 0 claims it and survives scene loads. Copies in
            // later scenes find 1 and destroy themselves, leaving a single player.
            if (isPlay == false && PlayerPrefs.GetInt("BGM_Loop") == 0)
            {
                PlayerPrefs.SetInt("BGM_Loop", 1);
                this.GetComponent<AudioSource>().Play();
                isPlay = true;
                DontDestroyOnLoad(this.gameObject);
            }
            else if (isPlay == false && PlayerPrefs.GetInt("BGM_Loop") == 1)
            {
                Destroy(this.gameObject);
            }
        }
        else if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (PlayerPrefs.GetInt("BGM_Loop") == 2)
        {
            this.GetComponent<BGMVolumeCtrlScript>().enabled = false;
            // The volume drops by 1 per second, so from 1.0 it reaches silence in about a second.
            // BGMVolumeCtrlScript is disabled first, before this per-frame change.
            this.GetComponent<AudioSource>().volume = this.GetComponent<AudioSource>().volume - 1f * Time.deltaTime;
        }

        if (isPlay == true && PlayerPrefs.GetInt("BGM_Loop") == 0)
        {
            this.GetComponent<AudioSource>().Stop();
        }

        // Pressing M sets the flag to 0, which makes the stop check above halt playback on the
        // following frame.
        if (Input.GetKeyDown(KeyCode.M))
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
        }

        if (SceneManager.GetActiveScene().buildIndex == 1)
        {
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Destroy(this.gameObject);
        }
    }
}
