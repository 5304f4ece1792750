/*
 * While isActive is true, spins attacksighAnim by 50 degrees each frame. On the first active frame
 * only, it enables deadArea and pushes attacksighPanel with a force of (600, 600) under tripled
 * gravity, so the panel arcs up-right and falls.
 */
using UnityEngine;

public class SignsAttaclScript : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    [SerializeField] int actionNumber;

    public bool isActive;
    private bool isMove;

    [SerializeField] GameObject attacksighAnim;
    [SerializeField] GameObject attacksighPanel;
    [SerializeField] GameObject deadArea;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (isActive == true)
        {
            // The rotation is applied per frame and not scaled by Time.deltaTime, so the spin
            // speed follows the frame rate.
            attacksighAnim.transform.Rotate(new Vector3(0, 0, -50));

            // isMove latches, so the force and the gravity change are applied only once.
            if (isMove == false)
            {
                deadArea.active = true;
                isMove = true;
                attacksighPanel.GetComponent<Rigidbody2D>().AddForce(new Vector2(600,600));
                attacksighPanel.GetComponent<Rigidbody2D>().gravityScale = 3.0f;
            }
        }
    }
}
