/*
 * Activates eight groups of mice as cameraObj's x enters each group's range. The ranges step down
 * from 265–320 for group 1 to 60 or less for group 8, so the numbering follows a camera moving
 * toward lower x. As with the other controller, each group is gated only by whether its first
 * entry is inactive, so a group whose first entry gets deactivated is switched on again while the
 * camera is still in range.
 */
using UnityEngine;

public class MouseGroupCtrl1_4X : MonoBehaviour
{
    [SerializeField] private GameObject cameraObj;
    [SerializeField] private GameObject[] MouseGroupPart1;
    [SerializeField] private GameObject[] MouseGroupPart2;
    [SerializeField] private GameObject[] MouseGroupPart3;
    [SerializeField] private GameObject[] MouseGroupPart4;
    [SerializeField] private GameObject[] MouseGroupPart5;
    [SerializeField] private GameObject[] MouseGroupPart6;
    [SerializeField] private GameObject[] MouseGroupPart7;
    [SerializeField] private GameObject[] MouseGroupPart8;
    void Start()
    {
        
    }

    void Update()
    {
        // Neighbouring ranges overlap, so at x 280, for example, groups 1 and 2 are both
        // activated.
        if (MouseGroupPart1[0].active == false && cameraObj.transform.position.x >= 265f && cameraObj.transform.position.x <= 320f)
        {
            for (int i = 0; i < MouseGroupPart1.Length; i++)
            {
                MouseGroupPart1[i].active = true;
            }
        }
        // Each array must be non-empty, because element 0 is read before the position is compared.
        if (MouseGroupPart2[0].active == false && cameraObj.transform.position.x >= 203f && cameraObj.transform.position.x <= 292f)
        {
            for (int i = 0; i < MouseGroupPart2.Length; i++)
            {
                MouseGroupPart2[i].active = true;
            }
        }
        if (MouseGroupPart3[0].active == false && cameraObj.transform.position.x >= 168f && cameraObj.transform.position.x <= 235f)
        {
            for (int i = 0; i < MouseGroupPart3.Length; i++)
            {
                MouseGroupPart3[i].active = true;
            }
        }
        if (MouseGroupPart4[0].active == false && cameraObj.transform.position.x >= 140f && cameraObj.transform.position.x <= 200f)
        {
            for (int i = 0; i < MouseGroupPart4.Length; i++)
            {
                MouseGroupPart4[i].active = true;                
            }
        }
        if (MouseGroupPart5[0].active == false && cameraObj.transform.position.x >= 100f && cameraObj.transform.position.x <= 172f)
        {
            for (int i = 0; i < MouseGroupPart5.Length; i++)
            {
                MouseGroupPart5[i].active = true;
            }
        }
        if (MouseGroupPart6[0].active == false && cameraObj.transform.position.x >= 60f && cameraObj.transform.position.x <= 123f)
        {
            for (int i = 0; i < MouseGroupPart6.Length; i++)
            {
                MouseGroupPart6[i].active = true;
            }
        }
        if (MouseGroupPart7[0].active == false && cameraObj.transform.position.x >= 34f && cameraObj.transform.position.x <= 92f)
        {
            for (int i = 0; i < MouseGroupPart7.Length; i++)
            {
                MouseGroupPart7[i].active = true;
            }
        }
        // Group 8 has no lower bound, so it activates at any camera x of 60 or less.
        if (MouseGroupPart8[0].active == false && cameraObj.transform.position.x <= 60f)
        {
            for (int i = 0; i < MouseGroupPart8.Length; i++)
            {
                MouseGroupPart8[i].active = true;
            }
        }
    }
}
