/*
 * Adds speed degrees of Z rotation each frame while isRotation holds, so the rate follows the
 * frame rate.
 */
using DG.Tweening;
using UnityEngine;

public class RotationScript : MonoBehaviour
{
    [SerializeField] float speed;

    [SerializeField] bool isRotation = true;

    void Start()
    {

    }

    void Update()
    {
        if(isRotation == true)
        {
            transform.Rotate(new Vector3(0,0,speed));
        }
    }
}
