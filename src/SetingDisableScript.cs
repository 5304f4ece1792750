/*
 * Shows both target objects only while this UI element sits at local x of exactly zero, and hides
 * them whenever it is anywhere else, rechecked every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetingDisableScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] targetObject;
    private RectTransform rectTransform;

    void Start()
    {
        rectTransform = GetComponent<RectTransform>();
    }

    void Update()
    {
        // Exact float comparison, so even a tiny offset counts as off-centre.
        if (rectTransform.localPosition.x == 0)
        {
            targetObject[0].active = true;
            targetObject[1].active = true;
        }
        else
        {
            targetObject[0].active = false;
            targetObject[1].active = false;
        }
    }
}
