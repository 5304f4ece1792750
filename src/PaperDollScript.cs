/*
 * Public GameObject arrays grouped by clothing, accessory, cape and face-shape slot, filled in the
 * inspector; Start and Update are empty.
 */
using UnityEngine;

public class PaperDollScript : MonoBehaviour
{
    public GameObject[] hatGroup;
    public GameObject[] clothesGroup;
    public GameObject[] trousersGroup;
    public GameObject[] shoesGroup;

    public GameObject[] faceOrnamentGroup;
    public GameObject[] pendantsGroup;
    public GameObject[] capeGroup;
    public GameObject[] capeGroupAhead;
    public GameObject[] faceShapeGroup;

    private void Start() 
    {

    }

    void Update()
    {
        
    }
}
