/*
 * Fires four lazer shooters in turn, the first one second after Start and each next one half a
 * second later.
 */
using UnityEngine;

public class Part6LazerShooterGroup : MonoBehaviour
{
    [SerializeField] BossBangPart6LazerShooterScript[] lazer;

    void Start()
    {
        // Invoke looks methods up by name, so renaming Show1 to Show4 breaks these calls without a
        // compile error.
        Invoke("Show1", 1);
        Invoke("Show2", 1.5f);
        Invoke("Show3", 2);
        Invoke("Show4", 2.5f);
    }

    void Show1()
    {
        lazer[0].Shoot();
    }

    void Show2()
    {
        lazer[1].Shoot();
    }

    void Show3()
    {
        lazer[2].Shoot();
    }
    
    void Show4()
    {
        lazer[3].Shoot();
    }
    
    // Update is called once per frame
    void Update()
    {
        
    }
}
