/*
 * Plays this object's sound once each time the parent shooter's isFire turns on. isPlaySound
 * latches after playing and clears when isFire goes off, which re-arms it for the next shot.
 */
using UnityEngine;

public class LazerSoundScript : MonoBehaviour
{
    [SerializeField] private LazerShooterFireScript lazerShooterFireScript;
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private bool isPlaySound;

    void Start()
    {
        // This needs a parent that has LazerShooterFireScript, and it replaces both inspector
        // values.
        lazerShooterFireScript = this.transform.parent.GetComponent<LazerShooterFireScript>();
        audioSource = GetComponent<AudioSource>();
    }

    void Update()
    {
        if (lazerShooterFireScript.isFire && !isPlaySound)
        {
            isPlaySound = true;
            audioSource.Play();
        }
        else if (!lazerShooterFireScript.isFire)
        {
            isPlaySound = false;
        }
    }
}
