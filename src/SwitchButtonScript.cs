using UnityEngine;

/// <summary>
/// A switch Nell works with J or X. Its button shows while she stands at it, as a sign shows its
/// read button, and a push turns its targets on once.
/// </summary>
public class SwitchButtonScript : MonoBehaviour
{
    // The J/X button (KeyButtonActionScript, buttonName "Switch_") and the group shown with it.
    public GameObject switchButton;
    public GameObject switchButtonGroup;
    [SerializeField]
    private GameObject[] target;

    public void SwitchPush()
    {
        for (int i = 0; i < target.Length; i++)
        {
            target[i].active = true;
        }
        // The switch then goes quiet the way CampCreatAdd1_4Script keeps it: collider, button and
        // group off, so it works once.
        GetComponent<BoxCollider2D>().enabled = false;
        switchButton.active = false;
        switchButtonGroup.active = false;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            switchButton.active = true;
            switchButtonGroup.active = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            switchButton.active = false;
            switchButtonGroup.active = false;
        }
    }
}
