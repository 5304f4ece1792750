// Stand-in of the Unity engine: tilemaps keeping their tiles in a dictionary, grids flooring world coordinates to cells.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GridLayout : Behaviour
    {
        public Vector3 cellSize = Vector3.one;
        public Vector3Int WorldToCell(Vector3 p)
        {
            Vector3 o = transform.position;
            // Uses only position and cellSize, unlike Unity's Grid, which also applies the
            // transform's rotation and scale and cell gap.
            return new Vector3Int(Mathf.FloorToInt((p.x - o.x) / cellSize.x), Mathf.FloorToInt((p.y - o.y) / cellSize.y), 0);
        }
    }

    public class Grid : GridLayout { }
}

namespace UnityEngine.Tilemaps
{
    public class TileBase : Object { }

    public class Tile : TileBase { }

    public class Tilemap : GridLayout
    {
        readonly Dictionary<Vector3Int, TileBase> tiles = new Dictionary<Vector3Int, TileBase>();
        GridLayout Layout => GetComponentInParent<Grid>() ?? (GridLayout)this;

        public void SetTile(Vector3Int cell, TileBase tile)
        {
            if (tile == null) tiles.Remove(cell);
            else tiles[cell] = tile;
        }
        public TileBase GetTile(Vector3Int cell) => tiles.TryGetValue(cell, out TileBase t) ? t : null;
        public bool HasTile(Vector3Int cell) => tiles.ContainsKey(cell);
        public new Vector3Int WorldToCell(Vector3 p) => Layout.WorldToCell(p);
    }
}
