/*
 * Initialized reactivates the rocket at a given position, resets its four fireball children to
 * their local origins, restarts its sound, collider and animation, and sets isMove so that Update
 * carries it 20 units per second left and down. The first trigger contact stops that motion,
 * zeroes its velocity and gravity, disables the collider, shows the bang and explosion, plays the
 * boom, launches the fireballs upward in a fan and shakes the camera. Three seconds later
 * DisActive hides the object until Initialized is called again.
 */
using UnityEngine;

public class RocketFireVerticalScript : MonoBehaviour
{
    Rigidbody2D rigidbody2D;
    [SerializeField]
    GameObject bang;
    [SerializeField]
    GameObject anim;

    [SerializeField]
    AudioSource audioRocket;

    [SerializeField]
    bool isMove;

    [SerializeField]
    AudioSource boomSound;

    [SerializeField]
    BoxCollider2D boxCollider2D;

    [SerializeField]
    GameObject fireBall;

    [SerializeField]
    GameObject[] fireBallObj;

    [SerializeField]
    GameObject explosionEffect;


    private void Start() 
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if(isMove== true)
        {
            transform.position = new Vector3( transform.position.x - (20 * Time.deltaTime), transform.position.y - (20 * Time.deltaTime), transform.position.z);
        }
    }

    public void Initialized(Vector3 vector3)
    {
        this.gameObject.active = true;
        fireBall.active = false;
        fireBallObj[0].transform.localPosition = new Vector3(0,0,0);
        fireBallObj[1].transform.localPosition = new Vector3(0,0,0);
        fireBallObj[2].transform.localPosition = new Vector3(0,0,0);
        fireBallObj[3].transform.localPosition = new Vector3(0,0,0);
        isMove = true;
        transform.position = vector3;
        audioRocket.Play();
        boxCollider2D.enabled = true;
        anim.active = true;
        explosionEffect.active = false;
        explosionEffect.transform.position = transform.position;
    }

    void OnTriggerEnter2D(Collider2D collision) 
    {
        // This throws if no object is named Main Camera, and then none of the explosion steps
        // below run.
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        // Horizontal speeds of -8, -4, 4 and 8 with 25 upward spread the four fireballs
        // symmetrically; fireBallObj needs at least four entries here and in Initialized.
        fireBallObj[0].GetComponent<Rigidbody2D>().velocity = new Vector2(-8,25);
        fireBallObj[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-4,25);
        fireBallObj[2].GetComponent<Rigidbody2D>().velocity = new Vector2(4,25);
        fireBallObj[3].GetComponent<Rigidbody2D>().velocity = new Vector2(8,25);
        fireBall.active = true;
        anim.active = false;

        rigidbody2D.velocity = new Vector2(0f,0f);
        rigidbody2D.gravityScale = 0;
        isMove = false;
        boxCollider2D.enabled = false;
        bang.gameObject.active= true;
        boomSound.Play();
        explosionEffect.active = true;
        Invoke("DisActive", 3);
    }

    void DisActive()
    {
        this.gameObject.active = false;
    }
}
