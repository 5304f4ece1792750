using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TitleHideX : MonoBehaviour
{
    //[CN]标题和启动标签
    //[JP]タイトルと起動ラベル
    //[EN]Title and Start Tags
    [SerializeField] private GameObject tar;
    [SerializeField] private GameObject nell;
    //[CN]作用与黑暗散发
    //[JP]暗闇からのエミュレーション活動
    //[EN]Used for black darkness.
    [SerializeField] private Image image;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Every shortcut here needs M held. Pressing 8 hides tar.
        if (Input.GetKeyDown(KeyCode.Alpha8) && Input.GetKey(KeyCode.M))
        {
            tar.active = false;
        }
        if (Input.GetKey(KeyCode.Alpha7) && Input.GetKey(KeyCode.M))
        {
            // Alpha rises 0.5 per second while 7 and M are held, so going from 0 to 1 takes two
            // seconds.
            image.color = new Color(image.color.r, image.color.g, image.color.b, image.color.a + 0.5f * Time.deltaTime);
        }
        if (Input.GetKeyDown(KeyCode.Alpha6) && Input.GetKey(KeyCode.M))
        {
            // Pressing 6 puts Nell at (0, -3, 0).
            nell.transform.position = new Vector3(0, -3, 0);
        }
    }
}
