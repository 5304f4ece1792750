/*
 * While this object's body moves upward, it sets the referenced mouse's moveSpeed to 3 every
 * frame, and nothing here changes it back.
 */
using UnityEngine;

public class KeyMouseAdd1_4Script : MonoBehaviour
{
    [SerializeField] private MouseScript mouseScript;
    private Rigidbody2D rigidbody2D;
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        if (rigidbody2D.velocity.y > 0f)
        {
            mouseScript.moveSpeed = 3f;
        }
    }
}
