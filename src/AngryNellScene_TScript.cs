/*
 * Runs a cutscene from this object's Animator. When the camera is zoomed in to 2.813 or less, the
 * background music is at 0, the talk is over and the talk box is not typing, it switches
 * "AngryNellNormal" to "NellAngryBreak". During the middle of that clip it zooms the camera,
 * blurs, shakes and shows a talk box in the chosen language. Near the end of the clip it breaks
 * the window, then after 2.4 s RecoverAnimator hands control back and disables this object.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 愤怒的娜儿场景_T组，由场景AngryNellScene_T调动
/// </summary>
public class AngryNellScene_TScript : MonoBehaviour
{
    private Animator animator;
    private AnimatorStateInfo animatorStateInfo;

    /// <summary>
    /// Compared with normalizedTime, whose integer part counts completed loops. Starting at 1, the
    /// switch happens once the normal clip has passed one full loop, and each switch raises the
    /// threshold by one.
    /// </summary>
    private int count = 1;

    private bool isMoveCameraSize;

    [SerializeField]
    private Camera camera;
    [SerializeField]
    private GameObject cameraReference;
    [SerializeField]
    private ObjectShakeScript objectShake;

    [SerializeField]
    private BGMVolumeCtrlScript bGM;

    [SerializeField]
    private GameObject talkBoxDown;
    [SerializeField]
    private GameObject talkBoxDownScript;
    [SerializeField]
    private GameObject talkBoxDownScriptX;
    [SerializeField]
    private GameObject talkBoxBrokenRoot;
    [SerializeField]
    private GameObject talkBoxBrokenRootCN;
    [SerializeField]
    private GameObject talkBoxBrokenRootEN;
    [SerializeField]
    private GameObject talkBoxBrokenRootJP;

    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    private GameObject[] nellFaceImage;

    [SerializeField]
    private ImageEffect_RadialBlur imageEffect_RadialBlur;

    [SerializeField]
    private GameObject blurReference;

    [SerializeField]
    private TextFly textFly;

    [SerializeField]
    private GameObject winBreakBefore;
    [SerializeField]
    private GameObject winBreakLater;
    [SerializeField]
    private GameObject winGlassGroup;

    [SerializeField]
    private GameObject animatorNell;

    [SerializeField]
    private Rigidbody2D rigidbody2D;

    [SerializeField]
    private GameObject trTalkBox;

    [SerializeField]
    private CameraFollow cameraFollow;

    public bool isTalkOver;

    [SerializeField]
    private GameObject angryFireSound;
    [SerializeField]
    private GameObject angryFireBoomSound;
    [SerializeField]
    private GameObject kickSound;


    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        animatorStateInfo = animator.GetCurrentAnimatorStateInfo(0);

        // adjustVolume is compared with 0 exactly, so the volume has to reach exactly 0, not
        // merely come close.
        if (camera.orthographicSize <= 2.813f && bGM.adjustVolume == 0 && isTalkOver == true && talkBoxDownScriptX.GetComponent<TalkBoxSceneT_1Script>().isType == false)
        {
            if (animatorStateInfo.normalizedTime > count && animatorStateInfo.IsName("AngryNellNormal") == true)
            {
                talkBoxDown.active = false;
                animator.Play("NellAngryBreak");
                count += 1;

                nell_Script.nellClotherGroup = -1;
            }
            // The window from 0.421875 to 0.75 lasts several frames, so these steps run on each of
            // them. The last CancelBlur and CancelShake calls queued fire 0.4 s after the window
            // ends.
            if (animatorStateInfo.normalizedTime > 0.421875f && animatorStateInfo.normalizedTime < 0.75f && animatorStateInfo.IsName("NellAngryBreak") == true)
            {
                nellFaceImage[0].active = false;
                nellFaceImage[1].active = true;

                // The camera size and blur strength are driven through the Z position of reference
                // objects. The tweens move Z here, and Update copies it across once
                // isMoveCameraSize is set.
                cameraReference.transform.DOMoveZ(5.625f, 0.4f).SetEase(Ease.OutBack);

                blurReference.transform.DOMoveZ(0,0.4f).SetEase(Ease.OutQuart);

                camera.transform.DOMoveY(0, 0.2f);

                isMoveCameraSize = true;

                objectShake.isShake = true;

                Invoke("CancelBlur", 0.4f);

                Invoke("CancelShake", 0.4f);
                imageEffect_RadialBlur.enabled = true;

                talkBoxBrokenRoot.active = true;
                // GetInt returns 0 for a missing key, so talkBoxBrokenRootEN is shown by default;
                // 1 shows CN and 2 shows JP. Any other value leaves only the root.
                if (PlayerPrefs.GetInt("Language") == 0)
                {
                    talkBoxBrokenRootEN.active = true;
                }
                if (PlayerPrefs.GetInt("Language") == 1)
                {
                    talkBoxBrokenRootCN.active = true;
                }
                if (PlayerPrefs.GetInt("Language") == 2)
                {
                    talkBoxBrokenRootJP.active = true;
                }
                
                talkBoxDownScriptX.active = false;

                angryFireSound.active = false;
                angryFireBoomSound.active = true;
            }
        }

        // Not gated by the conditions above. RecoverAnimator, queued 2.4 s later, disables this
        // object and so ends these repeats.
        if (animatorStateInfo.normalizedTime > 0.81f && animatorStateInfo.normalizedTime < 1f && animatorStateInfo.IsName("NellAngryBreak") == true)
        {
            winBreakBefore.active = false;
            winBreakLater.active = true;
            winGlassGroup.active = true;

            winGlassGroup.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 2);

            textFly.isFly = true;

            objectShake.isShake = true;

            Invoke("CancelShake", 0.4f);

            Invoke("RecoverAnimator",2.4f);

            kickSound.active = true;
        }

        // Never cleared, so once set, the camera size and blur strength follow the reference
        // objects every frame until this object is disabled.
        if(isMoveCameraSize==true)
        {
            imageEffect_RadialBlur.SampleStrength = blurReference.transform.position.z;
            camera.orthographicSize = cameraReference.transform.position.z;
        }
    }

    /// <summary>
    /// 恢复动画
    /// </summary>
    private void RecoverAnimator()
    {
        cameraFollow.enabled = true;
        trTalkBox.active = true;
        // Replaces whatever constraints the body had with rotation-only freezing, which leaves
        // position free.
        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        animatorNell.active = true;
        this.gameObject.active = false;
    }

    private void CancelBlur()
    {
        imageEffect_RadialBlur.enabled = false;
    }

    private void CancelShake()
    {
        objectShake.isShake = false;
    }
}
