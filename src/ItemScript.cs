/*
 * Handles a pickup item. In mode 2 it falls under gravity and its colliders switch on after a
 * delay. When "Nell" touches a "TalkBoxRecover" item, the item clears the current stage's talk box
 * flag. Any other item plays the pickup sound, hides all item buttons, shows its own button with
 * one matching isGet flag, and destroys itself. A "cheese" item is also removed when either
 * MouseBrownness collider touches it.
 */
using UnityEngine;

public class ItemScript : MonoBehaviour
{

    [SerializeField]
    private string itemName;
    [SerializeField]
    private int modeNumber = 1;
    public Rigidbody2D rigidbody2D;
    public CapsuleCollider2D capsuleCollider2D;
    public CapsuleCollider2D capsuleCollider2DAnim;
    [SerializeField]
    private float time = 0.5f;
    public GameObject itemSound;
    [SerializeField]
    private GameObject[] effectObj;

    // Start is called before the first frame update
    void Start()
    {
        if(modeNumber == 2)
        {
            // Invoke finds ColliderEnable by its name string, so renaming that method stops the
            // colliders from ever switching on.
            Invoke("ColliderEnable",time);
            // A gravity scale of 3 makes it fall three times as fast as the default, and the
            // rotation freeze keeps it upright while it drops.
            rigidbody2D.gravityScale = 3f;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void ColliderEnable()
    {
        capsuleCollider2D.enabled = true;
        capsuleCollider2DAnim.enabled = true;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell" && itemName == "TalkBoxRecover")
        {
            // Build indices 2 to 4 each use their own stage system type on "StageClear", and other
            // scenes change nothing. This item is not destroyed when touched.
            if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2)
            {
                GameObject.Find("StageClear").GetComponent<StageSystemScript1_1>().isTalkBoxShow = false;
            }
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 3)
            {
                GameObject.Find("StageClear").GetComponent<StageSystemScript1_2>().isTalkBoxShow = false;
            }
            
            else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 4)
            {
                GameObject.Find("StageClear").GetComponent<StageSystemScript1_3>().isTalkBoxShow = false;
            }
            


        }
        // This check runs for any collider, not only Nell, and removes the parent object that
        // holds this item.
        if (itemName == "cheese")
        {
            if (collision.transform.name == "MouseBrownness Pan" || collision.transform.name == "MouseBrownness Dash")
            {
                Destroy(transform.parent.gameObject);
            }
        }
        if (collision.transform.name == "Nell" && itemName != "TalkBoxRecover")
        {
            collision.GetComponent<Nell_Script>().itemGetSound.Play();
            // All buttons are hidden first, so at most one stays visible, and itemButton needs at
            // least four entries for "uno". A "bangAmmo" pickup leaves every button hidden and the
            // four flags unchanged.
            for (int i = 0; i < collision.GetComponent<Nell_Script>().itemButton.Length; i++)
            {
                collision.GetComponent<Nell_Script>().itemButton[i].active = false;
            }
            if (itemName == "apple")
            {
                // Exactly one of the four isGet flags ends true, matching the button index: apple
                // 0, cheese 1, pan 2, uno 3.
                collision.GetComponent<Nell_Script>().itemButton[0].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = true;
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                collision.GetComponent<Nell_Script>().isGetPan = false;
                collision.GetComponent<Nell_Script>().isGetUno = false;

            }
            if (itemName == "cheese")
            {
                collision.GetComponent<Nell_Script>().itemButton[1].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = false;
                collision.GetComponent<Nell_Script>().isGetCheese = true;
                collision.GetComponent<Nell_Script>().isGetPan = false;
                collision.GetComponent<Nell_Script>().isGetUno = false;
                if (collision.transform.name == "MouseBrownness Pan" || collision.transform.name == "MouseBrownness Dash")
                {
                    Destroy(transform.parent.gameObject);
                }
                // A cheese with no parent throws when its parent's name is read. The empty catch
                // ignores this, so pickup still reaches DestoryItem. A thrown clone also takes its
                // parent with it.
                try
                {
                    if (transform.parent.name == "Item_Cheese(Throw)(Clone)")
                    {
                        Destroy(transform.parent.gameObject);
                    }
                }
                catch
                {

                }
            }
            if (itemName == "pan")
            {
                collision.GetComponent<Nell_Script>().itemButton[2].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = false;
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                collision.GetComponent<Nell_Script>().isGetPan = true;
                collision.GetComponent<Nell_Script>().isGetUno = false;

            }
            if (itemName == "uno")
            {
                collision.GetComponent<Nell_Script>().itemButton[3].active = true;
                collision.GetComponent<Nell_Script>().isGetApple = false;
                collision.GetComponent<Nell_Script>().isGetCheese = false;
                collision.GetComponent<Nell_Script>().isGetPan = false;
                collision.GetComponent<Nell_Script>().isGetUno = true;
            }
            if (itemName == "bangAmmo")
            {
                // effectObj[0] must carry the stage system type for the scene: 1_1 to 1_4 for
                // build indices 2 to 5.
                if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 2)
                {
                    effectObj[0].GetComponent<StageSystemScript1_1>().isGetAmmoBox = true;
                }
                else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 3)
                {
                    effectObj[0].GetComponent<StageSystemScript1_2>().isGetAmmoBox = true;
                }
                
                else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 4)
                {
                    effectObj[0].GetComponent<StageSystemScript1_3>().isGetAmmoBox = true;
                }
                else if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().buildIndex == 5)
                {
                    effectObj[0].GetComponent<StageSystemScript1_4>().isGetAmmoBox = true;
                }
            }
            DestoryItem();
        }
    }

    private void ItemButtonInitialize()
    {

    }

    private void DestoryItem()
    {
        Destroy(this.gameObject);
    }
}
