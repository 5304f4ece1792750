/*
 * Moves local Y between -3.5 and 2.5, five seconds per leg, starting each tween only when Y sits
 * exactly at an end.
 */
using DG.Tweening;
using UnityEngine;

public class RoundMove1_4Script : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        if(transform.localPosition.y == -3.5f)
        {
            transform.DOLocalMoveY(2.5f,5);
        }

        if(transform.localPosition.y == 2.5f)
        {
            transform.DOLocalMoveY(-3.5f,5);
        }

    }
}
