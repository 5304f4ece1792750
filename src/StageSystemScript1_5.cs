/*
 * Ends stage 1-5 through outside calls. TextShow reveals the two clear texts, and FadeIn1 starts
 * the fade, then loads scene 1 two seconds later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;

public class StageSystemScript1_5 : MonoBehaviour {
    public StageClearTextScript[] stageClearText;
    [SerializeField] private FadeInOutScript fade;
    private void Start() {
        
    }

    private void Update() {
        
    }

    public void TextShow() {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    public void FadeIn1() {
        fade.FadeIn1();
        Invoke("ReturnMainMenu", 2f);
    }

    private void ReturnMainMenu() {
        Application.LoadLevel(1);
    }
}
