/*
 * Spawns three waves of mouse objects as the key mouse moves right. Crossing x 168.5, 171 and
 * 173.5 sets the wave flags, and each set wave starts an Invoke chain that activates its mice 0.5
 * s apart. Wave 1 covers mouse 0–2, wave 2 covers 3–5 and wave 3 covers 6–9; the last step turns
 * this component off.
 */
using UnityEngine;

public class CampCreatMouseScript1_4 : MonoBehaviour
{
    [SerializeField]
    private TrapScript trapScript;
    [SerializeField]
    private bool isCreat;
    [SerializeField]
    private bool wave1Show, wave2Show, wave3Show;
    [SerializeField]
    private GameObject[] mouse;
    [SerializeField]
    private GameObject keyMouse;
    void Start()
    {
        // This is read once at start, so later changes to targetAim are not followed.
        isCreat = trapScript.targetAim[1];
    }

    // Update is called once per frame
    void Update()
    {
        if (keyMouse.transform.position.x >= 168.5f&&!wave1Show)
        {
            wave1Show = true;
        }
        if (keyMouse.transform.position.x >= 171&&!wave2Show)
        {
            wave2Show = true;
        }
        if (keyMouse.transform.position.x >= 173.5f&&!wave3Show)
        {
            wave3Show = true;
        }
        // A wave's chain starts only once, because the check looks at its first mouse: the first
        // step activates that mouse at once, later frames skip it, and the rest of the wave
        // follows on timers.
        if (wave1Show&&!mouse[0].active)
        {
            MouseSHow0();
        }
        if (wave2Show && !mouse[3].active)
        {
            MouseSHow3();
        }
        if (wave3Show&&!mouse[6].active)
        {
            MouseSHow6();
        }
    }
    private void MouseSHow0()
    {
        mouse[0].active = true;
        Invoke("MouseSHow1", 0.5f);
    }
    private void MouseSHow1()
    {
        mouse[1].active = true;
        Invoke("MouseSHow2", 0.5f);
    }
    private void MouseSHow2()
    {
        mouse[2].active = true;
    }
    private void MouseSHow3()
    {
        mouse[3].active = true;
        Invoke("MouseSHow4", 0.5f);
    }
    private void MouseSHow4()
    {
        mouse[4].active = true;
        Invoke("MouseSHow5", 0.5f);
    }
    private void MouseSHow5()
    {
        mouse[5].active = true;
    }
    private void MouseSHow6()
    {
        mouse[6].active = true;
        Invoke("MouseSHow7", 0.5f);
    }
    private void MouseSHow7()
    {
        mouse[7].active = true;
        Invoke("MouseSHow8", 0.5f);
    }
    private void MouseSHow8()
    {
        mouse[8].active = true;
        Invoke("MouseSHow9", 0.5f);
    }
    private void MouseSHow9()
    {
        mouse[9].active = true;
        GetComponent<CampCreatMouseScript1_4>().enabled = false;
    }
}
