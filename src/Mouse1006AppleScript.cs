/*
 * Plays a timed scripted event from Start using DOTween tweens and Invoke calls. Effects fade and
 * grow over 2 seconds while this object moves. Around 3.1 seconds it dashes, tiles are cleared and
 * an explosion appears. At 4.7 seconds the camera settings are reset and the object removes
 * itself. If the player's hurt zone touches it once the effect has grown, the player dies, an
 * explosion is spawned and the event is cut short.
 */
using UnityEngine;
using DG.Tweening;

public class Mouse1006AppleScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] hideObject;
    [SerializeField]
    private GameObject[] effectObject;
    [SerializeField]
    private GameObject targetMouse;
    [SerializeField]
    private AudioSource[] audioEffect;
    // Start is called before the first frame update
    void Start()
    {
        // effectObject needs at least 12 entries and audioEffect at least 3, since later steps
        // index up to 11 and 2.
        hideObject[0].active = false; hideObject[1].active = false;
        audioEffect[0].Play();
        effectObject[0].GetComponent<SpriteRenderer>().DOFade(1, 2);
        effectObject[1].GetComponent<SpriteRenderer>().DOFade(1, 2);
        effectObject[11].GetComponent<SpriteRenderer>().DOFade(0.46f, 2);
        effectObject[0].transform.DOScale(1,2);
        effectObject[1].transform.DOScale(1, 2);
        // X and Y tween separately over 2 s toward (185, -1). Later X tweens at 3.10 s and 3.20 s
        // jump to 174.55 and then to 189, taking 0.1 s each.
        this.transform.DOMoveX(185, 2);
        this.transform.DOMoveY(-1, 2);
        effectObject[3].transform.DOLocalMoveX(168, 0.75f).SetDelay(2.12f);
        this.transform.DOMoveX(174.55f, 0.1f).SetDelay(3.10f);
        this.transform.DOMoveX(189, 0.1f).SetDelay(3.20f);
        effectObject[11].GetComponent<SpriteRenderer>().DOFade(0, 0.125f).SetDelay(3.1f);
        effectObject[3].transform.DOLocalMoveX(310, 0.05f).SetDelay(3.11f);
        // These times line up with the tween delays: Ding with effectObject[3]'s move at 2.12 s,
        // CubeBroken just after the 3.10 s dash, and Explosion with effectObject[1]'s shrink at
        // 3.3 s. Invoke finds each method by its name string.
        Invoke("Ding", 2.12f);
        Invoke("CubeBroken", 3.15f);
        Invoke("Explosion", 3.30f);
        Invoke("RecoverCamera", 4.7f);
        effectObject[1].transform.DOScale(0, 0.25f).SetDelay(3.3f);
    }

    private void Ding()
    {
        audioEffect[2].Play();
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    void RecoverCamera()
    {
        // This is the last scheduled step, so the object is destroyed only after the camera
        // settings are written.
        effectObject[9].GetComponent<CameraFollow>().mixXAndY = new Vector2(0, 0);
        effectObject[9].GetComponent<CameraFollow>().maxXAndY = new Vector2(285, 0);
        effectObject[9].GetComponent<CameraFollow>().isSlideX = true;
        Destroy(this.gameObject);
    }

    void Explosion()
    {
        effectObject[5].active = true;
        effectObject[6].active = false;
        effectObject[0].active = false;
        effectObject[4].active = false;
        effectObject[7].active = false;
        effectObject[8].GetComponent<BoxCollider2D>().enabled = false;
        effectObject[10].active = false;
    }

    void CubeBroken()
    {
        audioEffect[0].Stop();
        audioEffect[1].Play();
        effectObject[4].active = true;
        // Empties 19 cells: column 174 rows -4 to -2, and columns 170 to 173 rows -4 to -1.
        // Passing null to SetTile leaves a cell with no tile.
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(174, -4, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(174, -3, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(174, -2, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(173, -4, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(173, -3, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(173, -2, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(173, -1, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(172, -4, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(172, -3, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(172, -2, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(172, -1, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(171, -4, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(171, -3, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(171, -2, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(171, -1, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(170, -4, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(170, -3, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(170, -2, 0),
            null);
        effectObject[2].GetComponent<TilemapScript>().tilemap.SetTile(
            new Vector3Int(170, -1, 0),
            null);
        // The player-hit branch below makes this same call.
        effectObject[6].GetComponent<MouseScript>().CancelAction1006();
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The scale check stops a hit from counting until effectObject[0] has grown past 0.9.
        if(collision.name == "PlayerHurtZone" && effectObject[0].transform.localScale.x > 0.9f)
        {
            // The clone is placed at the player's x and this object's height. It is set active
            // because it copies the source's active state, which is still off until Explosion
            // runs.
            GameObject explosion = Instantiate(effectObject[5], new Vector3(collision.transform.position.x
                , this.transform.position.y, this.transform.position.z), Quaternion.identity);
            // The player dies through the IsLifeCheck on Nell_Script's lifeCheck. Destroying this
            // object also stops its pending Invoke steps.
            collision.transform.parent.GetComponent<Nell_Script>().lifeCheck.GetComponent<IsLifeCheck>().isLife = false;
            explosion.active = true;
            effectObject[6].GetComponent<MouseScript>().CancelAction1006();
            Destroy(this.gameObject);
        }
    }

}
