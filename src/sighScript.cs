/*
 * Shows a read button while the object named "Nell" stays in this trigger, and hides it when Nell
 * leaves. With isOldButton set, it also passes readNumber to the button's StageReadScript on each
 * stay and closes readWin on exit.
 */
using UnityEngine;

public class sighScript : MonoBehaviour
{
    [SerializeField] GameObject readButton;
    [SerializeField] string readNumber;
    [SerializeField] bool isOldButton = true;
    [SerializeField] GameObject readWin;
    [SerializeField] GameObject readBoxCollider;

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
        // The check matches the collider's object name, not its tag, so a renamed object would no
        // longer show the button.
        if (collision.name == "Nell")
        {
            readButton.active = true;
            if (isOldButton)
            {
                readButton.GetComponent<StageReadScript>().readNumber = readNumber;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            readButton.active = false;
            if (isOldButton)
            {
                readWin.active = false;
            }
        }
    }
}
