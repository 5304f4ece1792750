/*
 * Turns a hidden block into a revealed one when an object named "CubeBroken" enters its trigger.
 * It tells the face panel to run HideCube and finds the tile cell under itself. It then asks
 * TilemapScript for the item chosen by actionNumber, swaps that cell to tile[0] and removes
 * itself.
 */
using UnityEngine;

public class HideCubeScript : MonoBehaviour
{
    [SerializeField]
    private TilemapScript tilemapScript;
    public GameObject imageShow;
    [SerializeField]
    private int actionNumber = 1;
    [SerializeField]
    private GameObject actionObject;



    // Start is called before the first frame update
    void Start()
    {
        imageShow.active = false;
    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "CubeBroken")
        {
            GameObject.Find("FaceWindowPanle").GetComponent<FaceImageScript>().HideCube();
            Vector3Int pos = tilemapScript.grid.WorldToCell(
               new Vector3(this.transform.position.x,
               this.transform.position.y,
               0));
            if(actionNumber == 1 || actionNumber == 2)
            {
                tilemapScript.CreatCoin(pos);

            }
            if (actionNumber == 3)
            {
                tilemapScript.CreatUno(pos);
            }
            if (actionNumber == 4)
            {
                tilemapScript.CreatNoCoin(pos);
            }

            tilemapScript.tilemap.SetTile(pos, tilemapScript.tile[0]);
            Destroy(this.gameObject);
            // Destroy only takes effect at the end of the frame, so this step still runs after it.
            if(actionNumber == 2)
            {
                actionObject.active = true;
            }
        }
    }
}
