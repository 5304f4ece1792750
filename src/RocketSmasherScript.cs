/*
 * Moves a rocket down and to the left at 16 units per second on each axis until any trigger
 * contact. The contact shakes the camera, swaps the flying object for an explosion and disables
 * the collider. Initialized re-arms the same object at a new position.
 */
using UnityEngine;

public class RocketSmasherScript : MonoBehaviour
{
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
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if (isMove)
        {
            transform.position= new Vector3(transform.position.x - 16 * Time.deltaTime, transform.position.y - 16 * Time.deltaTime, transform.position.z);
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        bang.gameObject.active = true;
        anim.active = false;
        boomSound.Play();
        isMove = false;
        boxCollider2D.enabled = false;
        // Only bang is hidden after 0.5 seconds; the rocket object stays in the scene for the next
        // Initialized call.
        Invoke("DestroyNow", 0.5f);
    }

    void DestroyNow()
    {
        bang.gameObject.active = false;
    }

    public void Initialized(Vector3 vector3)
    {
        isMove = true;
        anim.active = true;
        this.transform.position = vector3;
        audioRocket.Play();
        boxCollider2D.enabled = true;
    }
}
