/*
 * Acts as a catch pad for the object named KeyMouse. On contact it plays a flash animation, marks
 * the mouse as caught, parents itself to the mouse, and can switch a conveyor to run left.
 * Afterwards, Update watches the mouse's rigidbody. If isJumpBroken is set and the mouse rises
 * faster than 0.1, it releases the catch and destroys the pad.
 */
using UnityEngine;
using DG.Tweening;
// 请忽略脚本标题 
public class CatchKeyMouseScript : MonoBehaviour
{
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private GameObject catchAnim;
    [SerializeField]
    private int actionNumber;//如果传送带的话是1
    [SerializeField]
    private GameObject[] targetObject;//传送带
    [SerializeField]
    private bool isJumpBroken;
    [SerializeField]
    private Rigidbody2D mouseRigidbody2D;
    GameObject mouseObject;
    [SerializeField]
    private AudioSource clickSound;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        try
        {
            if (mouseRigidbody2D != null && mouseRigidbody2D.velocity.y > 0.1f && isJumpBroken)
            {
                mouseObject.GetComponent<MouseScript>().isCatch = false;
                Destroy(gameObject);
            }
        }
        catch
        {
            
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "KeyMouse")
        {
            mouseRigidbody2D = collision.gameObject.GetComponent<Rigidbody2D>();
            anim.Play("Footboard(Flash)");
            catchAnim.active = true;
            mouseObject = collision.gameObject;
            collision.GetComponent<MouseScript>().isCatch = true;
            GetComponent<BoxCollider2D>().enabled = false;
            clickSound.Play();
            // Parenting to the mouse makes the pad travel with it.
            transform.parent = collision.transform;
            if (actionNumber == 1)
            {
                targetObject[0].active=true;
                targetObject[2].active = false;
                targetObject[1].GetComponent<ConveyorScript>().isLeft=true;
            }
        // targetObject[0] is moved to local y 0 on every catch, not only when actionNumber is 1.
        // The try lets pads without that entry skip the move.
        try
            {
                targetObject[0].transform.DOLocalMoveY(0, 0.5f);
            }
            catch
            {

            }
        }
        
    }
}
