using UnityEngine;

/// <summary>
/// On the bars and signs the speed wave knocks away: once isRotate is set, the object spins.
/// </summary>
public class BarScriptRotation1_4 : MonoBehaviour
{
    public bool isRotate;
    // Degrees per second about z.
    [SerializeField]
    private float speed = 720f;

    void Update()
    {
        // SpeedWave1_4BarScript freezes the body's rotation, so the spin is turned here.
        if (isRotate)
        {
            transform.Rotate(new Vector3(0, 0, speed * Time.deltaTime));
        }
    }
}
