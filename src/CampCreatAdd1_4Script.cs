/*
 * While the target object is inactive, keeps the switch button's collider, its button object and
 * its button group turned off every frame.
 */
using UnityEngine;

public class CampCreatAdd1_4Script : MonoBehaviour
{
    [SerializeField]
    private GameObject target;
    [SerializeField]
    private SwitchButtonScript switchButtonScript;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (!target.active)
        {
            switchButtonScript.GetComponent<BoxCollider2D>().enabled = false;
            switchButtonScript.switchButton.active = false;
            switchButtonScript.switchButtonGroup.active = false;
        }
    }
}
