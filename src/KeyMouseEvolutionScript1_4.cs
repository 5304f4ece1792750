/*
 * Runs a cut-scene as a step counter, part, that Update polls each frame and timed Invokes
 * advance. At 0 it waits for keyMouse to reach x 308, then freezes it and moves to 1. Once the
 * character in keyMouseAnim[10] has walked to x 303, part 2 starts a transformation of tweens and
 * Invokes. That chain swaps in the god sprite and fades the music, opens a dialogue and sets 3.
 * Closing the dialogue triggers the god's exit (4) and a second dialogue (5), and closing that
 * returns control, sinks this object and destroys it.
 */
using UnityEngine;
using DG.Tweening;

public class KeyMouseEvolutionScript1_4 : MonoBehaviour
{
    [SerializeField] private GameObject keyMouse;
    [SerializeField] private GameObject[] keyMouseAnim;
    [SerializeField] private MouseScript[] mouseGroup;
    [SerializeField] private bool isShadow;
    [SerializeField] private GameObject mouseShadow;
    private int part;
    private float timeCount;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;

    [SerializeField] private BGMVolumeCtrlScript bGMVolumeCtrlScript;
    [SerializeField] private BGMVolumeCtrlScript bGMVolumeCtrlScript2;
    private bool isThunderAttack = true;

    [SerializeField] private AudioSource audioSourceMouse;
    private bool isBGMHide;
    private bool isBGMHide2;
    // Start is called before the first frame update
    void Start()
    {
        // This overwrites the serialized bGMVolumeCtrlScript with the one on the object "BGM".
        // bGMVolumeCtrlScript2 keeps its inspector value.
        bGMVolumeCtrlScript = GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isShadow)
        {
            // timeCount starts at 0, so the first shadow appears on the first frame that isShadow
            // is on, and then one every 0.075 s at keyMouseAnim[5]'s position.
            timeCount -= 1f * Time.deltaTime;
            if (timeCount < 0f)
            {
                timeCount = 0.075f;
                Instantiate(mouseShadow, new Vector2(keyMouseAnim[5].transform.position.x, keyMouseAnim[5].transform.position.y), Quaternion.identity);
            }
        }
            

        if (keyMouse.transform.position.x >= 308f && part == 0)
        {
            part = 1;            
            keyMouse.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeAll;
            keyMouse.GetComponent<MouseScript>().actionNumber = -999;            
        }
        // Between x 298 and 303, the character loses movement control and is pushed right at 6
        // units/s. At 303, the next block stops its horizontal motion and freezes x. Both blocks
        // repeat every frame until part reaches 3.
        if (keyMouseAnim[10].transform.position.x > 298f && keyMouseAnim[10].transform.position.x < 303f && part < 3)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity = new Vector2(6f, keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity.y);
            keyMouseAnim[11].active = false;
            keyMouseAnim[12].active = false;
        }
        if (keyMouseAnim[10].transform.position.x >= 303f && part < 3)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isRightButtonPush = false;
            keyMouseAnim[10].GetComponent<Nell_Script>().isLeftButtonPush = false;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity = new Vector2(0f, keyMouseAnim[10].GetComponent<Rigidbody2D>().velocity.y);
            keyMouseAnim[10].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
        }
        // This runs only once, because part must already be 1, which means keyMouse has reached
        // 308 first.
        if (part == 1 && keyMouseAnim[10].transform.position.x >= 303f)
        {
            part = 2;
            keyMouseAnim[0].active = false;
            keyMouseAnim[1].active = true;
            keyMouse.transform.DOMoveY(0.5f, 1f);
            keyMouseAnim[2].active = true;
            keyMouseAnim[2].transform.DOScale(new Vector3(1f, 1f, 1f), 2f);
            keyMouseAnim[2].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
            keyMouseAnim[3].active = true;
            keyMouseAnim[3].transform.DOScale(new Vector3(1f, 1f, 1f), 2f);
            keyMouseAnim[3].GetComponent<SpriteRenderer>().DOFade(1f, 2f);
            // The text appears 2 s after the transformation starts, and the swap to the god
            // follows 1 s later.
            Invoke("Write1_4Show", 2f);
            Invoke("Write1_4Hide", 3f);
            keyMouseAnim[8].active = true;
        }

        // The volume moves 1 per second toward 0 or 1. The check comes before the step, so it can
        // end one frame's step past either bound, for example 0.01 becomes -0.006 at 60 fps.
        if (isBGMHide)
        {
            if (bGMVolumeCtrlScript.adjustVolume >= 0f)
            {
                bGMVolumeCtrlScript.adjustVolume -= 1f * Time.deltaTime;
            }
        }
        else
        {
            if (bGMVolumeCtrlScript.adjustVolume <= 1f)
            {
                bGMVolumeCtrlScript.adjustVolume += 1f * Time.deltaTime;
            }
        }

        // The second track has no lower stop here, and it keeps falling until this object is
        // destroyed.
        if (isBGMHide2)
        {
            bGMVolumeCtrlScript2.adjustVolume -= 1f * Time.deltaTime;
        }

        // MouseGodTalk sets part 3 as it opens the dialogue, so this waits for the player to close
        // that dialogue.
        if (part == 3 && talkBoxGroup.isShow == false)
        {
            part = 4;            
            MouseGodLeave();
        }

        // part is not advanced here, so this block runs every frame from the moment the second
        // dialogue closes until the object is destroyed 3 s later.
        if (talkBoxGroup.isShow == false && part == 5)
        {
            keyMouseAnim[10].GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
            keyMouseAnim[10].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            isBGMHide = false;
            isBGMHide2 = true;
            this.transform.DOMoveY(-12f, 2.6f);
            Destroy(this.gameObject, 3f);
        }
    }

    private void Write1_4Show()
    {
        keyMouseAnim[4].GetComponent<SpriteRenderer>().DOFade(1f, 1f);
        keyMouseAnim[8].active = false;
        keyMouseAnim[7].active = true;
    }

    /// <summary>
    /// This needs at least five entries in mouseGroup. It hides keyMouse, shows the god objects,
    /// starts the music fade and schedules the dialogue 2 s later.
    /// </summary>
    private void Write1_4Hide()
    {
        mouseGroup[0].actionNumber = -2;
        mouseGroup[1].actionNumber = -2;
        mouseGroup[2].actionNumber = -2;
        mouseGroup[3].actionNumber = -2;
        mouseGroup[4].actionNumber = -2;
        keyMouseAnim[6].active = true;
        keyMouse.active = false;
        keyMouseAnim[5].active = true;
        keyMouseAnim[4].GetComponent<SpriteRenderer>().DOFade(0f, 1f);
        Invoke("MouseGodTalk", 2f);
        isBGMHide = true;
    }

    private void MouseGodTalk()
    {
        audioSourceMouse.Play();
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("1-4-M1");
        part = 3;
    }

    /// <summary>
    /// Turning keyMouseAnim[7] off and on in the same frame runs its OnDisable and OnEnable again.
    /// </summary>
    private void MouseGodLeave()
    {
        keyMouseAnim[7].active = false;
        keyMouseAnim[7].active = true;
        isThunderAttack = false;
        isShadow = true;
        keyMouseAnim[5].GetComponent<Animator>().Play("MouseGodIdle");
        // The god rises to y 30 over 2 s while the shadows trail it. The second dialogue opens at
        // 2 s, and keyMouseAnim[6] begins fading at 2.2 s.
        keyMouseAnim[5].transform.DOMoveY(30f, 2f).SetEase(Ease.InCirc);
        keyMouseAnim[6].GetComponent<SpriteRenderer>().DOFade(0f, 1f).SetDelay(2.2f);
        Invoke("MouseGodLeaveTalk", 2f);
    }

    private void MouseGodLeaveTalk()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("1-4-M5");
        part = 5;
    }
}
