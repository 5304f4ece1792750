using UnityEngine;
using DG.Tweening;

/// <summary>
/// 渐变，透明度，X到Y
/// </summary>
public class AlphaXToYScript : MonoBehaviour
{
    /// <summary>
    /// startX is the starting alpha and endY the target alpha, both 0 to 1; the fade always takes
    /// 0.5 seconds.
    /// </summary>
    [SerializeField]
    private float startX;
    [SerializeField]
    private float endY;

    // Start is called before the first frame update
    void Start()
    {
        //自身透明度=自身透明度开始值
        GetComponent<SpriteRenderer>().color = new Color(GetComponent<SpriteRenderer>().color.r,
                                                         GetComponent<SpriteRenderer>().color.g,
                                                         GetComponent<SpriteRenderer>().color.b,
                                                         startX);
        //渐变，0.5f秒为从startX渐变到endY
        GetComponent<SpriteRenderer>().DOFade(endY, 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
