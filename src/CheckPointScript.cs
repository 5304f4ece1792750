/*
 * Records checkpoint progress in PlayerPrefs and shows whether the save currently points at this
 * checkpoint. stageNumber holds both the stage key, its first three characters such as 1-4, and
 * the checkpoint's position in that stage, so 1-4-3 writes 3 under key 1-4. Nell touching the
 * trigger writes that value once. flagCheck runs at Start and every frame. It switches the flag to
 * its used animation and silences it whenever the saved value equals this checkpoint's position.
 */
using UnityEngine;

public class CheckPointScript : MonoBehaviour
{
    [SerializeField] private string stageNumber;
    /// <summary>
    /// Cleared either by flagCheck, when the save already points here, or after the first
    /// activation, so sound and particles appear at most once per load.
    /// </summary>
    [SerializeField] private bool isCanPlaySound = true;
    [SerializeField] private Animator anim;
    [SerializeField] private GameObject soundEffect;
    [SerializeField] private GameObject particle;

    // Start is called before the first frame update
    void Start()
    {
        flagCheck();
    }

    // Update is called once per frame
    void Update()
    {
        // Running this every frame lets the flag switch to used on the frame after Nell touches
        // it, because the trigger has just written the matching value.
        flagCheck();

        if (Input.GetKeyDown(KeyCode.P))
        {
            // Writes 0 to the 1-1 key, a value no checkpoint uses, so no 1-1 checkpoint shows as
            // used afterward; the other stage keys are left alone.
            PlayerPrefs.SetInt("1-1", 0);
        }
    }

    private void flagCheck()
    {
        //1-1场景动画判断
        if (stageNumber == "1-1" && PlayerPrefs.GetInt("1-1") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-1-2" && PlayerPrefs.GetInt("1-1") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-1-3" && PlayerPrefs.GetInt("1-1") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }




        //1-2场景动画判断
        if (stageNumber == "1-2" && PlayerPrefs.GetInt("1-2") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-2-2" && PlayerPrefs.GetInt("1-2") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-2-3" && PlayerPrefs.GetInt("1-2") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-2-4" && PlayerPrefs.GetInt("1-2") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-3场景动画判断
        if (stageNumber == "1-3" && PlayerPrefs.GetInt("1-3") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-2" && PlayerPrefs.GetInt("1-3") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-3" && PlayerPrefs.GetInt("1-3") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-3-4" && PlayerPrefs.GetInt("1-3") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        //1-4场景动画判断
        if (stageNumber == "1-4" && PlayerPrefs.GetInt("1-4") == 1)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-2" && PlayerPrefs.GetInt("1-4") == 2)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-3" && PlayerPrefs.GetInt("1-4") == 3)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-4" && PlayerPrefs.GetInt("1-4") == 4)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-5" && PlayerPrefs.GetInt("1-4") == 5)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-6" && PlayerPrefs.GetInt("1-4") == 6)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-7" && PlayerPrefs.GetInt("1-4") == 7)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-8" && PlayerPrefs.GetInt("1-4") == 8)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }

        if (stageNumber == "1-4-9" && PlayerPrefs.GetInt("1-4") == 9)
        {
            anim.Play("CheckPoint(used)");
            isCanPlaySound = false;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell")
        {
            // Disabling the collider makes the trigger fire only once per scene load, even if Nell
            // leaves and re-enters.
            GetComponent<BoxCollider2D>().enabled = false;

            //1-1
            if (stageNumber == "1-1")
            {
                // SetInt overwrites whatever was saved, so touching an earlier checkpoint after a
                // later one moves progress back.
                PlayerPrefs.SetInt("1-1", 1);
            }

            if (stageNumber == "1-1-2")
            {
                PlayerPrefs.SetInt("1-1", 2);
            }

            if (stageNumber == "1-1-3")
            {
                PlayerPrefs.SetInt("1-1", 3);
            }

            //1-2
            if (stageNumber == "1-2")
            {
                PlayerPrefs.SetInt("1-2", 1);
            }

            if (stageNumber == "1-2-2")
            {
                PlayerPrefs.SetInt("1-2", 2);
            }

            if (stageNumber == "1-2-3")
            {
                PlayerPrefs.SetInt("1-2", 3);
            }

            if (stageNumber == "1-2-4")
            {
                PlayerPrefs.SetInt("1-2", 4);
            }

            //1-3
            if (stageNumber == "1-3")
            {
                PlayerPrefs.SetInt("1-3", 1);
            }

            if (stageNumber == "1-3-2")
            {
                PlayerPrefs.SetInt("1-3", 2);
            }

            if (stageNumber == "1-3-3")
            {
                PlayerPrefs.SetInt("1-3", 3);
            }

            if (stageNumber == "1-3-4")
            {
                PlayerPrefs.SetInt("1-3", 4);
            }

            //1-4
            if (stageNumber == "1-4")
            {
                PlayerPrefs.SetInt("1-4", 1);
            }

            if (stageNumber == "1-4-2")
            {
                PlayerPrefs.SetInt("1-4", 2);
            }

            if (stageNumber == "1-4-3")
            {
                PlayerPrefs.SetInt("1-4", 3);
            }

            if (stageNumber == "1-4-4")
            {
                PlayerPrefs.SetInt("1-4", 4);
                // Besides the progress value, checkpoint 1-4-4 also sets a separate
                // StageClear1-4.1 key to 1.
                PlayerPrefs.SetInt("StageClear1-4.1", 1);
            }

            if (stageNumber == "1-4-5")
            {
                PlayerPrefs.SetInt("1-4", 5);
            }

            if (stageNumber == "1-4-6")
            {
                PlayerPrefs.SetInt("1-4", 6);
            }

            if (stageNumber == "1-4-7")
            {
                PlayerPrefs.SetInt("1-4", 7);
            }

            if (stageNumber == "1-4-8")
            {
                PlayerPrefs.SetInt("1-4", 8);
            }

            if (stageNumber == "1-4-9")
            {
                PlayerPrefs.SetInt("1-4", 9);
            }

            // If the save already pointed here when the scene started, flagCheck has cleared this
            // flag, so a revisit only rewrites the same value, with no sound or particles.
            if (isCanPlaySound == true)
            {
                soundEffect.active = true;
                isCanPlaySound = false;
                particle.active = true;
            }
        }
    }
}
