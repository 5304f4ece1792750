/*
 * Keeps a ring of 1000 block objects that are created once, far left of the origin, and then
 * relaunched as flying debris instead of being instantiated per hit. Start fills the array. Both
 * launch methods take the element at ElementCount, reset its motion, place it at a tile cell and
 * push it with a random force. They then advance ElementCount, and ElementCountRecover wraps it
 * back to 0 so the oldest block is reused.
 */
using UnityEngine;

public class BlockPoolScript : MonoBehaviour
{
    [SerializeField] private GameObject blockObj;
    [SerializeField] private GameObject blockPool;

    /// <summary>
    /// Must be sized to at least 1000 elements in the inspector, because Start writes indices 0 to
    /// 999 and does not resize it.
    /// </summary>
    public GameObject[] blockPoolElement;

    /// <summary>
    /// Next pool slot to launch, kept in 0..999 by ElementCountRecover after every increment.
    /// </summary>
    [SerializeField] private int ElementCount;

    // Start is called before the first frame update
    void Start()
    {
        for (int a = 0; a < 1000; a++)
        {
            // Spawned at x = -100 so idle blocks wait well away from the origin; parenting under
            // blockPool groups them in the hierarchy.
            blockPoolElement[a] = Instantiate(blockObj,new Vector3(-100,0, 0), Quaternion.identity);
            blockPoolElement[a].transform.parent = blockPool.transform;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void ElementCountRecover()
    {
        // Checked right after each increment, so the index wraps before it is used again; e.g.
        // ElementCount 999 launches slot 999, becomes 1000, then 0.
        if (ElementCount >= 1000)
        {
            ElementCount = 0;
        }
    }


    public void CreatPieces(Vector3Int cellPos)
    {
        // Launches four consecutive slots; starting from ElementCount 998 it uses 998, 999, 0 and
        // 1 and leaves ElementCount at 2.
        for (int a = 0; a < 4; a++)
        {
            // Clearing velocity first stops leftover motion from the block's previous launch from
            // adding to the new force.
            blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            // Adds 0.5 to the integer cell x to place the block half a unit into the cell.
            blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
            // Integer Random.Range excludes its maximum, so the push is -200..199 sideways and
            // 150..699 upward.
            blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
            ElementCount++;
            ElementCountRecover();
        }
    }


    //CreateBlock
    public void CreateBlock(Vector3Int cellPos)
    {
        // The integer range 0..4 always selects one of the five cases, and each case launches a
        // single block exactly as one pass of CreatPieces does.
        int random = Random.Range(0, 5);
        switch (random)
        {
            default:
                break;

            case 0:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                ElementCountRecover();
                break;

            case 1:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                ElementCountRecover();
                break;

            case 2:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                ElementCountRecover();
                break;

            case 3:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                ElementCountRecover();
                break;

            case 4:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount++;
                ElementCountRecover();
                break;
        }
    }
}
