/*
 * When an object named KeyMouse enters this trigger, actionNumber 0, 1 or 2 plays the switch
 * sound, disables this box collider so the switch works once, and lets the gate move only along Y
 * under gravity scale 8; action 0 also shows target[0], and action 2 tweens target[0] to local Y
 * 5.5 over one second. Action 3 instead pushes the gate right for as long as any collider stays
 * inside.
 */
using DG.Tweening;
using UnityEngine;

public class OpenDoorSwitchScript : MonoBehaviour
{
    [SerializeField]
    GameObject gate;
    [SerializeField]
    AudioSource switchEffectSound;

    [SerializeField]
    int actionNumber;

    [SerializeField]
    GameObject[] target;

    void Start()
    {
        // Overrides any inspector-assigned sound with the AudioSource on the scene object named
        // RecoverEffectSound; Start throws if no such object exists.
        switchEffectSound = GameObject.Find("RecoverEffectSound").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision) 
    {
        print(collision.gameObject.name);
        if(collision.gameObject.name == "KeyMouse")
        {
            if(actionNumber == 0)
            {
                gate.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation; // ✕軸の移動を固定
                switchEffectSound.Play();
                this.GetComponent<BoxCollider2D>().enabled = false;
                gate.GetComponent<Rigidbody2D>().gravityScale = 8;
                gate.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1));
                OpenDoorAction0();
            }
            else if(actionNumber == 1)
            {
                switchEffectSound.Play();
                this.GetComponent<BoxCollider2D>().enabled = false;
                gate.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation; // ✕軸の移動を固定
                gate.GetComponent<Rigidbody2D>().gravityScale = 8;
                gate.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1));
            }
            else if(actionNumber == 2)
            {
                // 1_5最初のやつ
                target[0].transform.DOLocalMoveY(5.5f, 1);
                switchEffectSound.Play();
                this.GetComponent<BoxCollider2D>().enabled = false;
                gate.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation; // ✕軸の移動を固定
                gate.GetComponent<Rigidbody2D>().gravityScale = 8;
                gate.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1));
            }
        }
    }
    private void OnTriggerStay2D(Collider2D collision) 
    {
        // Runs on every physics step of overlap, whatever the collider is: at 5 units per second,
        // 0.2 seconds of contact moves the gate 1 unit right.
        if(actionNumber == 3)
        {
            gate.transform.position = new Vector3(gate.transform.position.x + 5 * Time.deltaTime,
            gate.transform.position.y,gate.transform.position.z);
        }
    }

    void OpenDoorAction0()
    {
        target[0].active = true;
    }
}
