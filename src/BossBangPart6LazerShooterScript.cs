/*
 * Moves the laser shooter under the player's current x, switches the linked fire script on for
 * half a second, then sends it back to one of two fixed points chosen by which way it faces.
 */
using UnityEngine;
using DG.Tweening;

public class BossBangPart6LazerShooterScript : MonoBehaviour
{
    [SerializeField]
    private GameObject player;
    [SerializeField]
    private LazerShooterFireScript lazerShooterFireScript;
    void Start()
    {
        player=GameObject.Find("Nell");
    }
    public void Shoot()
    {
        // Timeline of one Shoot call: move during 0–0.5 s, fire at 1 s, stop at 1.5 s, and the
        // return tween starts at 2 s.
        transform.DOMove(new Vector3(player.transform.position.x, -42,0), 0.5f);
        Invoke("LazerFire", 1);
        Invoke("LazerClose", 1.5f);
        if (transform.localScale.x > 0)
        {
            transform.DOMove(new Vector3(89.66f, -36.7f, 0), 0.5f).SetDelay(2);
        }
        else
        {
            transform.DOMove(new Vector3(125.6f, -36.7f,0 ), 0.5f).SetDelay(2);
        }
    }
    private void LazerFire()
    {
        lazerShooterFireScript.isFire = true;
    }

    private void LazerClose()
    {
        lazerShooterFireScript.isFire = false;
    }

    void Update()
    {
        
    }
}
