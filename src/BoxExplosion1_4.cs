/*
 * Breaks a block of tiles around this box and shows a fireball when a rocket collider touches it
 * or when any of four watched tiles in row -5, columns 104–107, has been cleared. Each of the
 * three paths (the per-frame tile poll, trigger contact and solid contact) runs the same six tile
 * clears, activates the fireball and destroys this object. The tilemap that is read (tilemapx) and
 * the tilemap that is written (tilemap.tilemap) are separate serialized references.
 */
using UnityEngine;
using UnityEngine.Tilemaps;
public class BoxExplosion1_4 : MonoBehaviour
{
    [SerializeField]
    private TilemapScript tilemap;
    [SerializeField]
    private GameObject fireball;
    [SerializeField]
    private Tilemap tilemapx;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A null at any one of these cells is enough to set off the explosion, because the checks
        // are joined with OR.
        if (tilemapx.GetTile(new Vector3Int(104, -5, 0)) == null
            || tilemapx.GetTile(new Vector3Int(105, -5, 0)) == null
            || tilemapx.GetTile(new Vector3Int(106, -5, 0)) == null
            || tilemapx.GetTile(new Vector3Int(107, -5, 0)) == null)
        {
            // Cells are offsets from the box position, and the int cast truncates toward zero.
            // With the box at (10.7, 4.2), the cleared cells are (8,2), (9,2), (9,1), (10,2),
            // (10,1) and (11,2). For negative coordinates the cast rounds toward zero, not down.
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 2), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 3), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 3), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x + 1), (int)(transform.position.y - 2), 0), null);
            fireball.active = true;
            // Destroy takes effect at the end of the frame, so the tile poll stops after this.
            Destroy(gameObject);
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        // The collider's GameObject name must match exactly; any other trigger is ignored.
        if (collision.name == "RocketBangCollider")
        {
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 2), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 3), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 3), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x + 1), (int)(transform.position.y - 2), 0), null);
            fireball.active = true;
            Destroy(gameObject);
        }
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        // This is the same clear as the trigger path, for a rocket collider that arrives as a
        // solid body instead of a trigger.
        if (collision.transform.name == "RocketBangCollider")
        {
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 2), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x - 1), (int)(transform.position.y - 3), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 2), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)transform.position.x, (int)(transform.position.y - 3), 0), null);
            tilemap.tilemap.SetTile(new Vector3Int((int)(transform.position.x + 1), (int)(transform.position.y - 2), 0), null);
            fireball.active = true;
            Destroy(gameObject);
        }
    }
}
