using UnityEngine;

public class WoodPiecesFlyScript : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Integer Random.Range excludes the max: x is -10 to 9 and y is 5 to 14.
        rigidbody2D.velocity = new Vector2(Random.Range(-10, 10), Random.Range(5, 15));
        if (rigidbody2D.velocity.x > 0)
        {
            // Flips pieces that fly right; an x of 0 keeps the scale as it is.
            transform.localScale = new Vector3(-transform.localScale.x, transform.localScale.y, transform.localScale.z);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
