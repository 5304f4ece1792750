/*
 * Gives this character a random outfit at start, then keeps it facing Nell by mirroring its x
 * scale each frame.
 */
using UnityEngine;

public class ShinowTScenesScript : MonoBehaviour
{
    [SerializeField]
    private GameObject nellObj;
    [SerializeField]
    private GameObject[] clothing;

    void Start()
    {
        // Integer Range excludes 10, so each outfit has a one-in-ten chance and both never appear
        // together.
        int random = Random.Range(0, 10);
        if (random == 5)
        {
            clothing[0].active = true;
        }
        if (random == 9)
        {
            clothing[1].active = true;
        }
    }

    void Update()
    {
        if (transform.position.x < nellObj.transform.position.x)
        {
            // Mirrored while left of Nell; an equal x keeps the previous scale.
            transform.localScale = new Vector3(-1, 1, 1);
        }
        else if (transform.position.x > nellObj.transform.position.x)
        {
            transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
