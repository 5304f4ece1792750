/*
 * While the object named Nell stays inside the trigger, lowers the gate to local y -0.5 over one
 * second.
 */
using UnityEngine;
using DG.Tweening;

public class CloseGate1_4Only : MonoBehaviour
{
    [SerializeField]
    private GameObject gate;
    private bool isClosed;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell")
        {
            isClosed = true;
            // This starts a new tween on every physics step that Nell stays inside.
            gate.transform.DOLocalMoveY(-0.5f, 1);
        }
    }
}
