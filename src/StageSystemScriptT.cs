/*
 * Ends this stage when the object named Nell enters the trigger. Player control is locked, and
 * Update drives the player right at 6 units/s. The music volume fades, the clear text shows at
 * once, the fade starts at 4 s, and at 6 s the CitySceneClear flag is saved before scene 1 loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class StageSystemScriptT : MonoBehaviour {

    [SerializeField] private Nell_Script nell = null;
    public StageClearTextScript[] stageClearText;//关卡通过素材组
    private bool isClear;  //此关通过
    [SerializeField] private FadeInOutScript fade;  //淡入，控制淡入相关变量
    private bool isSoundLower;//背景音乐渐弱开关
    [SerializeField] private BGMVolumeCtrlScript audioBGM;
    private void Start() {
    }

    private void Update() {
        if (isClear == true) {
            nell.isRightButtonPush = true;
            nell.gameObject.GetComponent<Rigidbody2D>().velocity = new Vector2(6,nell.gameObject.GetComponent<Rigidbody2D>().velocity.y);
        }

		//背景音乐渐弱
        if(isSoundLower == true) {
            // Lowers the stored base volume instead of an AudioSource. Each frame it is multiplied
            // by (1 - 1.5·deltaTime), leaving about 22% after one second.
            audioBGM.originalVolume = audioBGM.originalVolume - audioBGM.originalVolume * Time.deltaTime * 1.5f;
        }
    }

    private void TextShow() {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    private void FadeIn1() {
        fade.FadeIn1();
    }

    private void ReturnMainMenu() {
        // Saved just before the scene load.
        PlayerPrefs.SetInt("CitySceneClear", 1);
        Application.LoadLevel(1);
    }

    private void OnTriggerEnter2D(Collider2D collision) {
        if (collision.name == "Nell") {
            isClear = true;
            nell.isStageClear = true;
            nell.isCanCtrlJumpSys = false;
            nell.isCanCtrlMoveSys = false;
            isSoundLower = true;
            TextShow();
            Invoke("FadeIn1", 4f);  //4秒后关卡逐渐结束
            Invoke("ReturnMainMenu", 6);//6秒后返回主菜单
        }
    }
}
