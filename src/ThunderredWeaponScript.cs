using UnityEngine;

/// <summary>
/// Follows lAZERSHOOTER4WeaponObj's height: plays tile animations, or on dead-area objects toggles
/// the BoxCollider2D instead.
/// </summary>
public class ThunderredWeaponScript : MonoBehaviour
{
    [SerializeField] private GameObject lAZERSHOOTER4WeaponObj;
    [SerializeField] private float targetPositionY = -16f;
    [SerializeField] private Animator anim;
    [SerializeField] private bool isDeadArea;
    // Start is called before the first frame update
    void Start()
    {
        if (!isDeadArea)
        {
            // anim is fetched only for objects that are not a dead area, and only those play it.
            anim = GetComponent<Animator>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        //[CN]判定激光雷枪是否在最低端
        //[JP]レーザーガンが最下位にあるかどうかを判定する
        //[EN]Determine if the laser gun is at the bottom
        if (lAZERSHOOTER4WeaponObj.transform.position.y <= -targetPositionY)
        {
            //[CN]击中地块动画
            //[JP]ヒットタイルアニメーション
            //[EN]Hit plot animation
            if (!isDeadArea)
            {
                // The threshold is the negated targetPositionY. With the default -16, this branch
                // runs while the weapon's y is 16 or less.
                anim.Play("thunderred_tile_Keep");
            }
            //[CN]物理系统启动
            //[JP]物理システムが起動する
            //[EN]Physical system startup
            if (isDeadArea)
            {
                // The dead-area collider is live only while the weapon is at or below the
                // threshold.
                GetComponent<BoxCollider2D>().enabled = true;
            }
        }
        else
        {
            //[CN]正常地块动画
            //[JP]ノーマルタイルアニメーション
            //[EN]Normal area animation
            if (!isDeadArea)
            {
                anim.Play("thunderred_tile_Over");
            }
            if (isDeadArea)
            {
                GetComponent<BoxCollider2D>().enabled = false;
            }
        }
    }
}
