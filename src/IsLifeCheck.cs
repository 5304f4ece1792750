/*
 * Tracks whether its object is alive and, for tougher targets, how many hits remain.
 * OnTriggerEnter2D checks the other collider's name or tag. Most matches clear isLife at once,
 * while boss hits lower hp and set isHurt first. A kill by NellAttackZone in build indices 2 to 5
 * adds one to the saved "Area1MouseDefeat" count and then checks three achievement thresholds.
 */
using UnityEngine;

public class IsLifeCheck : MonoBehaviour
{
    public bool isLife = true;
    public int hp;
    public bool isHurt;
    public bool isPlayerHurt;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

    }


    private void Achievement1_13SHow()
    {
        // Sets isShow once the saved count reaches 10 while the get-flag is not 1. The check runs
        // on every counted defeat, so past the threshold isShow is set again each time until that
        // flag becomes 1.
        if (PlayerPrefs.GetInt("AchievementGet1-13") != 1 &&
                PlayerPrefs.GetInt("Area1MouseDefeat") >= 10)
        {
            GameObject.Find("Achievement1_13").GetComponent<Achievement1_13>().isShow = true;
        }
    }
    private void Achievement1_14SHow()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-14") != 1 &&
                PlayerPrefs.GetInt("Area1MouseDefeat") >= 25)
        {
            GameObject.Find("Achievement1_14").GetComponent<Achievement1_14>().isShow = true;
        }
    }
    private void Achievement1_15SHow()
    {
        if (PlayerPrefs.GetInt("AchievementGet1-15") != 1 &&
                PlayerPrefs.GetInt("Area1MouseDefeat") >= 50)
        {
            GameObject.Find("Achievement1_15").GetComponent<Achievement1_15>().isShow = true;
        }
    }



    void OnTriggerStay2D(Collider2D collision)
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "AttackZone")
        {
            isLife = false;
        }
        if (collision.transform.name == "DropCube")
        {
            isLife = false;
        }
        // While isHurt is true this zone does nothing, and this class never clears isHurt. A hit
        // at hp 2 leaves 1, and a hit at hp 0 kills. Reaching 0 does not kill in the same hit.
        if (collision.transform.name == "BossModeDeadArea" && !isHurt)
        {
            if (hp > 0)
            {
                hp--;
                isHurt = true;
            }
            else if (hp == 0)
            {
                isLife = false;
            }
        }
        if (collision.transform.name == "NellAttackZone")
        {
            if (this.transform.name == "BossBangHurtArea")
            {
                // Here hp is checked again after the decrement, so a hit at hp 1 drops it to 0 and
                // kills at once. The collider is then switched off after every hit.
                if (hp > 0)
                {
                    hp--;
                    isHurt = true;
                }
                if (hp == 0)
                {
                    isLife = false;                
                }
                GetComponent<BoxCollider2D>().enabled = false;
            }
            else
            {
                isLife = false;
                if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex >= 2 &&
                    UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex <= 5)
                {
                    PlayerPrefs.SetInt("Area1MouseDefeat", PlayerPrefs.GetInt("Area1MouseDefeat") + 1);
                    Achievement1_13SHow();
                    Achievement1_14SHow();
                    Achievement1_15SHow();
                }
            }
        }
        if (collision.transform.name == "DeadArea")
        {
            isLife = false;
        }
        if (collision.transform.name == "DropArea")
        {
            isLife = false;
        }
        if (collision.transform.tag == "RocketSmasher" || collision.transform.tag == "RocketSmasherVertical" ||
            collision.transform.tag == "RocketSmasherVerticalPierce" || collision.transform.tag == "Apple")
        {
            isLife = false;
        }
        if (collision.transform.name == "FireBall")
        {
            isLife = false;
        }
        if (collision.transform.name == "appleBoxAttack")
        {
            isLife = false;
        }
    }
    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.transform.name == "DropArea")
        {
            isLife = false;
        }
    }
}
