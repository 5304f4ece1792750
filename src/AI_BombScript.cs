using UnityEngine;

/// <summary>
/// AI_Bomb脚本，AI炸弹脚本
/// </summary>
public class AI_BombScript : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    [SerializeField]
    private GameObject explosion;
    [SerializeField]
    private GameObject explosionSound;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Launches the bomb upward at 8 units per second; gravity brings it back down.
        rigidbody2D.velocity = new Vector2(0, 8);
    }

    // Update is called once per frame
    void Update()
    {
        // Below y = -28.5 it explodes: the sound spawns at the origin, the blast at the bomb's
        // position, then the bomb is removed.
        if (transform.position.y<-28.5f)
        {
            GameObject go1 = Instantiate(explosionSound, new Vector3(0, 0, 0), Quaternion.identity);
            go1.active = true;
            GameObject go = Instantiate(explosion, transform.position, Quaternion.identity);
            go.active = true;
            Object.Destroy(gameObject);
        }
    }
}
