/*
 * Counts Food-tagged triggers this mouse touches, destroying each one and playing the eat sound.
 * From the third bite on, it keeps MouseScript.isFat set every frame.
 */
using UnityEngine;

public class MouseEatScript : MonoBehaviour
{
    [SerializeField] private int count;
    private MouseScript mouseScript;
    [SerializeField] private AudioSource audioSource;
    void Start()
    {
        mouseScript = GetComponent<MouseScript>();
    }

    void Update()
    {
        if (count >= 3)
        {
            mouseScript.isFat = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Food")
        {
            count += 1;
            audioSource.Play();
            // Pitch rises with no cap, 0.05 per bite, so after four bites it is 0.2 above where it
            // started.
            audioSource.pitch += 0.05f;
            Destroy(collision.gameObject);
        }
    }
}
