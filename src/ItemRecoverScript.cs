/*
 * Keeps one tile cell from staying changed. It remembers the cell's starting tile, and whenever
 * the cell differs it counts down one second of frame time and then puts the starting tile back.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class ItemRecoverScript : MonoBehaviour
{
    public Tilemap tilemap;
    [SerializeField]
    private TileBase[] tile;
    public Grid grid;
    [SerializeField]
    private Vector3Int vectorInt;


    private bool isCountTime;
    private float countTime;

    // Start is called before the first frame update
    void Start()
    {
        tile[0] = tilemap.GetTile(vectorInt);
        tile[1] = tilemap.GetTile(vectorInt);
    }

    // Update is called once per frame
    void Update()
    {
        tile[1] = tilemap.GetTile(vectorInt);
        // If the cell returns to its start tile mid-count, the timer pauses and later resumes from
        // whatever time was left.
        if (tile[0] != tile[1])
        {
            if (!isCountTime)
            {
                isCountTime = true;
                countTime = 1.0f;
            }
            if (isCountTime)
            {
                countTime -= 1f * Time.deltaTime;
                if(countTime <= 0.0f)
                {
                    tilemap.SetTile(vectorInt, tile[0]);
                    isCountTime = false;
                }
            }
        }
    }
}
