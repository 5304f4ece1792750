/*
 * Brings out six groups of mice by activating their objects as nellObj's x enters each group's
 * range: 52–90, 100–148, 124–172, 150–196, and then 185 and 215 with no upper bound. Each group is
 * gated by its first entry only. If that entry is later deactivated, the whole group is activated
 * again while nellObj stays in range. The ranges overlap, so at x 130, for example, groups 2 and 3
 * start in the same frame.
 */
using UnityEngine;

public class MouseGroupCtrl1_4 : MonoBehaviour
{
    [SerializeField] private GameObject nellObj;
    [SerializeField] private GameObject[] MouseGroupPart1;
    [SerializeField] private GameObject[] MouseGroupPart2;
    [SerializeField] private GameObject[] MouseGroupPart3;
    [SerializeField] private GameObject[] MouseGroupPart4;
    [SerializeField] private GameObject[] MouseGroupPart5;
    [SerializeField] private GameObject[] MouseGroupPart6;

    void Start()
    {
        
    }

    void Update()
    {
        // Every array needs at least one element, because index 0 is read before the range test.
        if (MouseGroupPart1[0].active == false && nellObj.transform.position.x >= 52f && nellObj.transform.position.x <= 90f)
        {
            for (int i = 0; i < MouseGroupPart1.Length; i++)
            {
                MouseGroupPart1[i].active = true;
            }
        }
        if (MouseGroupPart2[0].active == false && nellObj.transform.position.x >= 100f && nellObj.transform.position.x <= 148f)
        {
            for (int i = 0; i < MouseGroupPart2.Length; i++)
            {
                MouseGroupPart2[i].active = true;
            }
        }
        if (MouseGroupPart3[0].active == false && nellObj.transform.position.x >= 124f && nellObj.transform.position.x <= 172f)
        {
            for (int i = 0; i < MouseGroupPart3.Length; i++)
            {
                MouseGroupPart3[i].active = true;
            }
        }
        if (MouseGroupPart4[0].active == false && nellObj.transform.position.x >= 150f && nellObj.transform.position.x <= 196f)
        {
            for (int i = 0; i < MouseGroupPart4.Length; i++)
            {
                // Only group 4 skips entries that throw, such as an unassigned or destroyed
                // object, and goes on with the rest.
                try
                {
                    MouseGroupPart4[i].active = true;
                }
                catch
                {
                    continue;
                }                
            }
        }
        if (MouseGroupPart5[0].active == false && nellObj.transform.position.x >= 185f)
        {
            for (int i = 0; i < MouseGroupPart5.Length; i++)
            {
                MouseGroupPart5[i].active = true;
            }
        }
        if (MouseGroupPart6[0].active == false && nellObj.transform.position.x >= 215f)
        {
            for (int i = 0; i < MouseGroupPart6.Length; i++)
            {
                MouseGroupPart6[i].active = true;
            }
        }
    }
}
