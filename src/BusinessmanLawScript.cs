/*
 * Drives a merchant character that always faces Nell, buys whatever item Nell is carrying when she
 * touches it, and can be knocked flying. A touch turns each held-item flag on Nell_Script into
 * spawned coins, clears that flag and hides Nell's item buttons, while hits play a hurt animation.
 * The animRecoverTime countdown holds the sale or hurt animation. AnimRecover then returns to an
 * idle state chosen by whether Nell is alive.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BusinessmanLawScript : MonoBehaviour
{
    [SerializeField] private GameObject nellObject;
    [SerializeField] private GameObject cubeBrokenSound;
    [SerializeField] private GameObject coinGameObject;
    public bool isHitFly;
    [SerializeField] private GameObject flySound;
    /// <summary>
    /// Seconds left before AnimRecover may switch back to idle; set to 1 after a sale and to 0.2
    /// after a hit.
    /// </summary>
    private float animRecoverTime;

    //成就
    [SerializeField] private GameObject Achievement1_27;
    [SerializeField] private GameObject Achievement1_29;

    // Start is called before the first frame update
    void Start()
    {
        // Looked up by name once, so an object named Nell must exist when this starts; Update and
        // AnimRecover read it every frame.
        nellObject = GameObject.Find("Nell");
    }

    // Update is called once per frame
    void Update()
    {
        // A negative x scale mirrors the sprite; the two conditions together cover every position,
        // so one of them always applies.
        if (transform.position.x > nellObject.transform.position.x)
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
        }

        if (transform.position.x <= nellObject.transform.position.x)
        {
            transform.localScale = new Vector3(-1f, 1f, 1f);

        }


        if (isHitFly == false)
        {
            AnimRecover();
        }

        // While flying, velocity is forced to (-10, 10) every frame, so gravity never builds up.
        // The sprite turns 50 degrees per frame, not scaled by frame time.
        if (isHitFly == true)
        {
            this.GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 10);
            transform.Rotate(0, 0, 50);
            flySound.active = true;
        }
    }

    private void AnimRecover()
    {
        animRecoverTime -= 1 * Time.deltaTime;
        // After the countdown expires, the idle animation is replayed every frame while Nell
        // lives; if Nell is dead, the second idle plays at once regardless of the timer.
        if (animRecoverTime < 0 && nellObject.GetComponent<Nell_Script>().isLife == true)
        {
            this.GetComponent<Animator>().Play("businessmanIdle");
        }

        if (nellObject.GetComponent<Nell_Script>().isLife == false)
        {
            this.GetComponent<Animator>().Play("businessmanIdle2");
        }
    }


    private void OnTriggerEnter2D(Collider2D collision)
    {
        //商人吃到物品骂妈
        //骂妈
        if (collision.name == "Nell")
        {
            //吃到苹果骂妈
            if (collision.GetComponent<Nell_Script>().isGetApple == true)
            {
                // Each item is checked separately, so if several flags were set at once, each
                // would pay out and all would be cleared in this one touch. An apple pays 1 coin.
                Coin(1);
                collision.GetComponent<Nell_Script>().isGetApple = false;

                //让Nell丢失物品
                RemoveItem();
            }

            //吃到奶酪骂妈
            if (collision.GetComponent<Nell_Script>().isGetCheese == true)
            {
                // Cheese pays 5 coins and holds the sale animation for one second.
                Coin(5);
                collision.GetComponent<Nell_Script>().isGetCheese = false;

                //让Nell丢失物品
                RemoveItem();
                this.GetComponent<Animator>().Play("businessmanSale");
                animRecoverTime = 1;
                // The achievement object is turned on only in the scene at build index 4.
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    Achievement1_27.active = true;
                }
            }

            //吃到焊猪锅骂妈
            if (collision.GetComponent<Nell_Script>().isGetPan == true)
            {
                // The pan pays the most, 10 coins.
                Coin(10);
                collision.GetComponent<Nell_Script>().isGetPan = false;

                //让Nell丢失物品
                RemoveItem();
                this.GetComponent<Animator>().Play("businessmanSale");
                animRecoverTime = 1;
                if (SceneManager.GetActiveScene().buildIndex == 4)
                {
                    Achievement1_29.active = true;
                }
            }

            //吃到Uno骂妈
            if (collision.GetComponent<Nell_Script>().isGetUno == true)
            {
                Coin(1);
                collision.GetComponent<Nell_Script>().isGetUno = false;

                //让Nell丢失物品
                RemoveItem();
            }
        }

        //生气动画
        if (collision.name == "NellAttackZone" || collision.name == "DeadArea")
        {
            this.GetComponent<Animator>().Play("businessmanHurt");
            // A short hold, so the hurt animation shows for 0.2 s before idle resumes.
            animRecoverTime = 0.2f;
        }
    }

    //生成金币
    private void Coin(int max)
    {
        // One sound object per payout, placed at the world origin, not at the merchant.
        Instantiate(cubeBrokenSound, new Vector3(0, 0, 0), Quaternion.identity);
        for (int a = 0; a < max; a++)
        {
            GameObject coin = Instantiate(coinGameObject, new Vector3(transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
            // Each coin gets its own push of -200..199 sideways and 500..999 upward, which
            // scatters them.
            coin.GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(500, 1000)));
        }
    }

    //丢失物品
    private void RemoveItem()
    {
        // Requires Nell_Script.itemButton to have at least four entries; all four are hidden, not
        // just the one for the sold item.
        nellObject.GetComponent<Nell_Script>().itemButton[0].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[1].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[2].active = false;
        nellObject.GetComponent<Nell_Script>().itemButton[3].active = false;
    }

}
