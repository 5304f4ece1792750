/*
 * On start, fades the text in over showTime, slides it to targetPositionX over keepTime, and after
 * keepTime fades it out over hideTime; isSelectColor adds a two-second colour tween.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class CityTestShowScript : MonoBehaviour
{
    [SerializeField]
    private float showTime, keepTime, hideTime,targetPositionX;
    [SerializeField]
    private bool isSelectColor;
    void Start()
    {
        GetComponent<Text>().DOFade(1, showTime);
        transform.DOLocalMoveX(targetPositionX, keepTime);
        GetComponent<Text>().DOFade(0, hideTime).SetDelay(keepTime);
        if (isSelectColor)
        {
            GetComponent<Text>().DOColor(new Color(255,0,0),2);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
