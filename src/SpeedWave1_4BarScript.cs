/*
 * Knocks away attack objects named barAttack or sighAttack that reach this trigger. Each one has
 * its physics rotation frozen and is thrown back with a fixed velocity. Its DeadArea child is
 * switched on, its BarScriptRotation1_4 spin is started, and hit sounds play.
 */
using UnityEngine;

public class SpeedWave1_4BarScript : MonoBehaviour
{
    [SerializeField]
    private AudioSource[] effectSound;
    private float power;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Because the branch activates DeadArea, checking that it is still inactive makes each
        // object react only once.
        if (collision.name == "barAttack" && collision.transform.Find("DeadArea").gameObject.active == false)
        {
            collision.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            // barAttack goes up in a high arc at (-9, 16); sighAttack gets a flatter, faster (-15,
            // 5).
            collision.GetComponent<Rigidbody2D>().velocity = new Vector2(-9, 16);
            collision.transform.Find("DeadArea").gameObject.active = true;
            collision.GetComponent<BarScriptRotation1_4>().isRotate = true;
            effectSound[0].Play();
            // Pitch rises 0.05 on every bar hit, so repeated hits sound higher; nothing here
            // resets it.
            effectSound[0].pitch += 0.05f;
        }
        if (collision.name == "sighAttack" && collision.transform.Find("DeadArea").gameObject.active == false)
        {
            collision.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            collision.GetComponent<Rigidbody2D>().velocity = new Vector2(-15, 5);
            collision.transform.Find("DeadArea").gameObject.active = true;
            collision.GetComponent<BarScriptRotation1_4>().isRotate = true;
            effectSound[1].Play();
            effectSound[2].Play();
        }
    }
}
