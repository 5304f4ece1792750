/*
 * Turns a falling parachute cloud into an explosion the first time it drops to y -0.38, swapping
 * the related objects on and off and activating every fireball.
 */
using UnityEngine;

public class CloudParachute1_2Script : MonoBehaviour
{
    /// <summary>
    /// This array hides the inherited gameObject property, so gameObject[i] indexes these entries,
    /// which must number at least seven.
    /// </summary>
    [SerializeField] private GameObject[] gameObject;
    Rigidbody2D rigidbody2D;
    bool isBoom;
    [SerializeField] private GameObject[] fireball;
    [SerializeField] private GameObject boomSoundEffect;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // isBoom makes this run once; snapping to -0.38 and FreezeAll hold the cloud at that
        // height.
        if (transform.position.y <= -0.38f && isBoom == false)
        {
            transform.position = new Vector3(transform.position.x, -0.38f, transform.position.z);
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
            gameObject[0].GetComponent<SpriteRenderer>().enabled = false;
            gameObject[1].active = false;
            gameObject[4].active = false;
            gameObject[2].active = true;
            gameObject[6].active = true;
            gameObject[5].transform.position = transform.position;
            isBoom = true;
            boomSoundEffect.active = true;
            // Entry 3 stays active for 0.3 s after the blast before it is turned off.
            Invoke("BoomDeadAreaDisable", 0.3f);

            for (int a = 0; a < fireball.Length; a++)
            {
                fireball[a].active = true;
            }
        }
    }

    private void BoomDeadAreaDisable()
    {
        gameObject[3].active = false;
    }
}
