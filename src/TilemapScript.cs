using UnityEngine;
using UnityEngine.Tilemaps;

public class TilemapScript : MonoBehaviour
{
    public Tilemap tilemap;
    public Grid grid;
    public TileBase[] tile;
    public void CreatCoin(Vector3Int cell) { }
    public void CreatUno(Vector3Int cell) { }
    public void CreatNoCoin(Vector3Int cell) { }
    public void RemoveCellAllNoBlock(Vector3Int cell) { }
}
