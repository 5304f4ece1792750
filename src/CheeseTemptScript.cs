/*
 * Lures mice toward a cheese: while a collider stays in this trigger, the MouseScript on that
 * collider's parent gets the cheese's position and may have its action changed, and a collider
 * named LawAnim destroys the cheese.
 */
using UnityEngine;

public class CheeseTemptScript : MonoBehaviour
{
    [SerializeField] private bool isOpen = true;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (isOpen == true)
        {
            // Colliders with no parent, or whose parent lacks MouseScript, throw here; the empty
            // catch ignores them so other objects can overlap the trigger.
            try
            {
                collision.transform.parent.GetComponent<MouseScript>().cheesePosition = transform.parent.transform.position;

                // Actions 1011 and 1012 become attracted only while the mouse's x scale is
                // positive.
                if (collision.transform.parent.GetComponent<MouseScript>().actionNumber == 1011 || collision.transform.parent.GetComponent<MouseScript>().actionNumber == 1012)
                {
                    if (collision.transform.parent.transform.localScale.x > 0)
                    {
                        collision.transform.parent.GetComponent<MouseScript>().isAttract = true;
                    }
                }

                // Any action outside 1010..1012 is replaced by 6 with rotation frozen; those three
                // actions are left untouched.
                if (collision.transform.parent.GetComponent<MouseScript>().actionNumber != 1010 && collision.transform.parent.GetComponent<MouseScript>().actionNumber != 1011 && collision.transform.parent.GetComponent<MouseScript>().actionNumber != 1012)
                {
                    collision.transform.parent.GetComponent<MouseScript>().actionNumber = 6;
                    collision.transform.parent.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
                }
            }
            catch
            {

            }
        }


        //失效
        if (collision.name == "LawAnim")
        {
            // Checked even when isOpen is false; removes the parent object, which is the whole
            // cheese.
            Destroy(transform.parent.gameObject);
        }
    }
}
