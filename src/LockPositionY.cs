/*
 * Each frame, this pins the object's world y to lockPositionY and leaves x and z free.
 */
using UnityEngine;

public class LockPositionY : MonoBehaviour
{
    [SerializeField] private float lockPositionY;
    void Start()
    {
        
    }

    void Update()
    {
        this.transform.position = new Vector3(this.transform.position.x, lockPositionY, this.transform.position.z);
    }
}
