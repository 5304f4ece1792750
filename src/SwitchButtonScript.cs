using UnityEngine;

public class SwitchButtonScript : MonoBehaviour
{
    public GameObject switchButton;
    public GameObject switchButtonGroup;
    public void SwitchPush() { }
}
