/*
 * Turns a press of J or X into an action picked by the serialized buttonName string. It can throw
 * or attack through the Nell_Script on the scene object "Nell", push a switch on actionObject,
 * read a stage through a StageReadScript on this object, or press and release a rocket button on
 * one of four stage systems. Each name is tested in its own if, so a name that matches none of
 * them does nothing.
 */
using UnityEngine;

public class KeyButtonActionScript : MonoBehaviour
{
    [SerializeField] private string buttonName;
    [SerializeField] private Nell_Script nell_Script;
    [SerializeField] private GameObject actionObject;
    void Start()
    {
        // Start replaces any inspector value with the component on the object named "Nell". If no
        // such object exists, Find returns null and this line throws.
        nell_Script = GameObject.Find("Nell").GetComponent<Nell_Script>();
    }

    void Update()
    {
        // Nothing in this method checks the player's position or focus. Whether this button
        // responds depends only on buttonName and on this component running.
        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X))
        {
            if (buttonName == "Apple")
            {
                nell_Script.ThrowApple();
            }

            if (buttonName == "Cheese")
            {
                nell_Script.ThrowCheese();
            }
            if (buttonName == "Uno")
            {
                nell_Script.ThrowUno();
            }
            if (buttonName == "Pan")
            {
                nell_Script.PanAttack();
            }
            if (buttonName == "Switch_")
            {
                actionObject.GetComponent<SwitchButtonScript>().SwitchPush();
            }
            if (buttonName == "Read")
            {
                // Unlike "Switch_" and the rocket names, "Read" looks up its component on this
                // object, not on actionObject.
                GetComponent<StageReadScript>().ReadButtonClick();
            }
        }

        // Rocket names get a press on key down and, in the next block, a release on key up, so
        // holding J or X holds the rocket button.
        if (Input.GetKeyDown(KeyCode.J) || Input.GetKeyDown(KeyCode.X))
        {
            if (buttonName == "Rocket1_1")
            {
                actionObject.GetComponent<StageSystemScript1_1>().RocketButtonPress();
            }
            if (buttonName == "Rocket1_2")
            {
                actionObject.GetComponent<StageSystemScript1_2>().RocketButtonPress();
            }
            if (buttonName == "Rocket1_3")
            {
                actionObject.GetComponent<StageSystemScript1_3>().RocketButtonPress();
            }
            if (buttonName == "Rocket1_4")
            {
                actionObject.GetComponent<StageSystemScript1_4>().RocketButtonPress();
            }
        }
        if (Input.GetKeyUp(KeyCode.J) || Input.GetKeyUp(KeyCode.X))
        {
            if (buttonName == "Rocket1_1")
            {
                actionObject.GetComponent<StageSystemScript1_1>().RocketButtonRelease();
            }
            if (buttonName == "Rocket1_2")
            {
                actionObject.GetComponent<StageSystemScript1_2>().RocketButtonRelease();
            }
            if (buttonName == "Rocket1_3")
            {
                actionObject.GetComponent<StageSystemScript1_3>().RocketButtonRelease();
            }
            if (buttonName == "Rocket1_4")
            {
                actionObject.GetComponent<StageSystemScript1_4>().RocketButtonRelease();
            }
        }
    }
}
