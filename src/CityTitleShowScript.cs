/*
 * Slides the title image to local x 47 while fading it in over 0.3 s. After six seconds it moves
 * 20 units further right and fades out, and 1.5 s later it turns off the parent object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class CityTitleShowScript : MonoBehaviour
{
    private bool isMove = true;
    void Start()
    {
        transform.DOLocalMoveX(47, 0.3f);
        transform.GetComponent<Image>().DOFade(1, 0.3f);
        Invoke("TileHide", 6);
    }
    void TileMove()
    {
        if (isMove==true)
        {
            transform.localPosition = new Vector3(transform.localPosition.x + 1, transform.localPosition.y, transform.localPosition.z);
            Invoke("TileMove", 0.33f);
        }
    }
    void TileHide()
    {
        // Clearing isMove stops TileMove from scheduling itself again.
        isMove = false;
        transform.DOLocalMoveX(transform.localPosition.x + 20, 0.3f);
        transform.GetComponent<Image>().DOFade(0, 0.3f);
        Invoke("HideScript", 1.5f);
    }
    void HideScript()
    {
        transform.parent.gameObject.active = false;
    }
    void Update()
    {
        
    }
}
