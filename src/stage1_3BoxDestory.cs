/*
 * Breaks a wall column by column, one step every 0.25 s for 25 steps. Each step clears the row -7
 * tile in two tilemaps, activates the matching explosion object, and clears a 2x2 block at rows -8
 * and -9 in a third tilemap. Each step moves two cells left.
 */
using UnityEngine;

public class stage1_3BoxDestory : MonoBehaviour
{
    [SerializeField] GameObject[] collider;
    [SerializeField] int count;
    [SerializeField] float time;
    [SerializeField] GameObject[] explosion;
    [SerializeField] GameObject[] explosionPlus;
    [SerializeField] GameObject[] explosionReduce;

    // Start is called before the first frame update
    void Start()
    {
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        // time falls by 6 per second, so resetting it to 1.5 gives 0.25 s between steps; the
        // serialized starting value sets the delay before the first step.
        time -= 6.0f * Time.deltaTime;

        if (time < 0 && count < 25)
        {
            // 破壁 要拆两个地砖tilemap的砖两次,配合
            try
            {
                // Step n targets x = 152 - 2n, so step 0 clears column 152 and step 24 clears
                // column 104.
                collider[0].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - (count * 2), -7, 0), null);
            }
            catch { }

            try
            {
                collider[1].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - (count * 2), -7, 0), null);
            }
            catch { }


            // 爆炸窗口出现
            try
            {
                // If explosion has fewer than 25 entries, the later steps skip this silently.
                // collider[2] below has no try, so it must exist and carry a TilemapScript.
                explosion[count].active = true;
            }
            catch { }


            // 拆掉paidan的地砖
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - (count * 2), -8, 0), null);
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - (count * 2), -9, 0), null);
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - (count * 2) + 1, -8, 0), null);
            collider[2].GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(152 - (count * 2) + 1, -9, 0), null);

            count++;
            time = 1.5f;
        }
    }
}
