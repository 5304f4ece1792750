using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// Sits on a stage's tilemap: spawns what a struck hidden block gives over its cell, and clears
/// cells that a blast removes.
/// </summary>
public class TilemapScript : MonoBehaviour
{
    public Tilemap tilemap;
    public Grid grid;
    public TileBase[] tile;
    [SerializeField]
    private GameObject coinObject;
    [SerializeField]
    private GameObject unoObject;
    [SerializeField]
    private GameObject noCoinObject;

    public void CreatCoin(Vector3Int cell)
    {
        Creat(coinObject, cell);
    }

    public void CreatUno(Vector3Int cell)
    {
        Creat(unoObject, cell);
    }

    public void CreatNoCoin(Vector3Int cell)
    {
        Creat(noCoinObject, cell);
    }

    /// <summary>
    /// Removes the tile of one cell, with no block fragments flying out of it.
    /// </summary>
    public void RemoveCellAllNoBlock(Vector3Int cell)
    {
        tilemap.SetTile(cell, null);
    }

    private void Creat(GameObject item, Vector3Int cell)
    {
        // The 0.5 offset puts the item at the horizontal centre of the cell, one cell above it.
        Instantiate(item, new Vector3(cell.x + 0.5f, cell.y + 1, 0), Quaternion.identity);
    }
}
