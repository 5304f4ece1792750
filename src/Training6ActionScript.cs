/*
 * Walks Nell through a scripted move with player control off, using part as the step: 0 holds the
 * right button until x reaches 98, 1 holds the left button until x is 96 or less, and 2 shows
 * T_T10_1, sets Nell's x scale to -1 and deactivates this object.
 */
using UnityEngine;

public class Training6ActionScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell_Script;
    private int part;
    [SerializeField] private GameObject T_T10_1;
    // Start is called before the first frame update
    void Start()
    {
        nell_Script.isCanCtrlJumpSys = false;
        nell_Script.isCanCtrlMoveSys = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Start already turns control off, but it is set again every frame of the walk so it stays
        // off throughout.
        if (part == 0 || part == 1)
        {
            nell_Script.isCanCtrlJumpSys = false;
            nell_Script.isCanCtrlMoveSys = false;
        }
        
        if (part == 0 && nell_Script.transform.position.x < 98)
        {
            nell_Script.isRightButtonPush = true;
        }
        else if (part == 0 && nell_Script.transform.position.x >= 98)
        {
            part = 1;
            nell_Script.isRightButtonPush = false;
            nell_Script.isLeftButtonPush = true;
        }
        else if (part == 1 && nell_Script.transform.position.x <= 96)
        {
            part = 2;
            T_T10_1.active = true;
            nell_Script.isLeftButtonPush = false;
            nell_Script.transform.localScale = new Vector3(-1, 1, 1);
            // Deactivating this object stops Update, so step 2 runs only once.
            gameObject.active = false;
        }
    }
}
