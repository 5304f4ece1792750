using UnityEngine;

public class FadeInOutScript : MonoBehaviour
{
    public void FadeIn1() { }
    public void FadeIn2() { }
    public void FadeOut2() { }
}
