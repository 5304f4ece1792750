using UnityEngine;

/// <summary>
/// 苹果箱攻击脚本1_4
/// </summary>
public class AppleBoxAttackScript1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject RocketBoom;
    [SerializeField]
    private GameObject woodPrice;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// 触发到碰撞物体
    /// </summary>
    /// <param name="collision"></param>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The explosion and wood pieces are detached first so they stay active once this box is
        // deactivated.
        if (collision.gameObject.layer == 13 || collision.gameObject.layer == 15)//碰撞地板|碰撞墙壁
        {
            RocketBoom.active = true;
            

            RocketBoom.transform.parent = null;
            woodPrice.transform.parent = null;

            woodPrice.active = true;

            this.transform.gameObject.active=false;
        }
    }
}
