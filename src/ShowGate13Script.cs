/*
 * Activates the assigned gate whenever a collider named Nell enters this trigger; nothing here
 * hides it again.
 */
using UnityEngine;

public class ShowGate13Script : MonoBehaviour
{
    [SerializeField]
    private GameObject gate;

    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            gate.active = true;
        }
    }
}
