/*
 * Breaks things that touch this trigger. A box named TransBoxNor or TransBoxApple has its platform
 * movement stopped. Any KeyMouse child is released and launched upward. Its WoodPieces and
 * RocketBang children are detached and shown, and then the box itself is deactivated. A collider
 * named spikeCollider instead scatters four block pieces and is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class Smash1_4Script : MonoBehaviour
{
    [SerializeField]
    private GameObject[] block1_pieces;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.name == "TransBoxNor" || collision.name == "TransBoxApple")
        {
            collision.GetComponent<MovePlantformScript>().enabled = false;
            // If the box has no KeyMouse child, the lookup throws and the exception is swallowed,
            // so the box still breaks.
            try
            {
                // Unparenting keeps KeyMouse active after the box is deactivated; it then gets a y
                // velocity of 100 with its current x velocity kept.
                collision.transform.FindChild("KeyMouse").transform.parent = null;
                collision.transform.FindChild("KeyMouse").GetComponent<Rigidbody2D>().velocity = new Vector2(collision.transform.FindChild("KeyMouse").GetComponent<Rigidbody2D>().velocity.x, 100);
            }
            catch
            { }
            // Each effect child is shown and then unparented, so it stays visible after the box is
            // deactivated on the last line.
            collision.transform.FindChild("WoodPieces").gameObject.active = true;
            collision.transform.FindChild("WoodPieces").gameObject.transform.parent = null;
            collision.transform.FindChild("RocketBang").gameObject.active = true;
            collision.transform.FindChild("RocketBang").gameObject.transform.parent = null;
            collision.gameObject.active = false;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "spikeCollider")
        {
            // Pieces leave at y velocity 10 with x velocities of -5, -2.5, 5 and 2.5, sending two
            // left and two right.
            block1_pieces[0].active = true;
            block1_pieces[0].transform.parent = null;
            block1_pieces[0].GetComponent<Rigidbody2D>().velocity = new Vector2(-5, 10);
            block1_pieces[1].active = true;
            block1_pieces[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-2.5f, 10);
            block1_pieces[1].transform.parent = null;
            block1_pieces[2].active = true;
            block1_pieces[2].GetComponent<Rigidbody2D>().velocity = new Vector2(5, 10);
            block1_pieces[2].transform.parent = null;
            block1_pieces[3].active = true;
            block1_pieces[3].GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 10);
            block1_pieces[3].transform.parent = null;
            Destroy(collision.gameObject);
        }
    }
}
