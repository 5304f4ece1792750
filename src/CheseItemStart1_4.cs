/*
 * Launches the object up and to the right at (5, 5) once, when it starts.
 */
using UnityEngine;

public class CheseItemStart1_4 : MonoBehaviour
{
    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(5, 5);
    }

    void Update()
    {
        
    }
}
