using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Screen fade: an overlay whose Image fades to opaque and back. FadeIn1 takes the 2 s a stage
/// ending waits before the map loads; FadeIn2 and FadeOut2 take the 1 s a panel or a stage entry
/// waits.
/// </summary>
public class FadeInOutScript : MonoBehaviour
{
    public void FadeIn1()
    {
        GetComponent<Image>().DOFade(1, 2f);
    }

    public void FadeIn2()
    {
        GetComponent<Image>().DOFade(1, 1f);
    }

    public void FadeOut2()
    {
        GetComponent<Image>().DOFade(0, 1f);
    }
}
