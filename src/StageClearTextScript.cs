/*
 * TextShow plays the stage-clear banner. iTween moves the object to x -50.05 over 0.23 s, then
 * after 0.28 s to targetPosition over 0.15 s. At the 0.23 s mark it invokes the sound and particle
 * methods, and the image material's alpha snaps to 1 and then fades to 0 over 0.23 s.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class StageClearTextScript : MonoBehaviour
{
    [SerializeField] bool isStart;

    public iTween.EaseType ITweenType;
    [SerializeField] Image image;
    [SerializeField] float targetPosition;
    [SerializeField] GameObject particle;
    [SerializeField] AudioSource sound;
    public bool isTextShow;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    public void TextShow()
    {
        iTween.MoveTo(gameObject, iTween.Hash("x", -50.05f, "time", 0.23f, "easetype", ITweenType));
        iTween.MoveTo(gameObject, iTween.Hash("x", targetPosition, "time", 0.15f, "delay", 0.28f, "easetype", "EaseOutQuad"));

        // Invoke finds these methods by name string, so renaming SoundPlay or Particle_ would stop
        // the calls without a compile error.
        Invoke("SoundPlay",0.23f);

        Invoke("Particle_", 0.23f);

        image.material.DOFade(1f,0.01f).SetDelay(0.23f);
        image.material.DOFade(0f,0.23f).SetDelay(0.24f);
    }

    void Particle_()
    {
        particle.active = true;
    }

    void SoundPlay()
    {
        try
        {
            sound.Play();
        }
        catch
        {
        }
    }
}
