/*
 * Drives a dropped rocket whose behaviour depends on modeNumber. Initialized places it, resets its
 * physics and launches it downward at 50 units per second with gravity scale 2. In mode 1, the
 * first trigger contact stops it in place, disables its collider and shows a short explosion. In
 * mode 2, every physics step of overlap shows the explosion; once the rocket is at or below y -3,
 * it clears a block of tilemap cells around itself through TilemapScript and moves itself far
 * away.
 */
using UnityEngine;

public class RocketSmasherVerticalScript : MonoBehaviour
{
    [SerializeField]
    GameObject bang;
    [SerializeField]
    GameObject anim;
    [SerializeField]
    AudioSource audioRocket;
    [SerializeField]
    bool isMove;
    [SerializeField]
    AudioSource boomSound;
    [SerializeField]
    BoxCollider2D boxCollider2D;
    /// <summary>
    /// Fetched in Start and again in Initialized, so a launch does not depend on Start having run.
    /// </summary>
    Rigidbody2D rigidbody2D;
    /// <summary>
    /// Mode 2 moves this effect to the impact point and detaches it from the rocket, so it stays
    /// behind when the rocket is sent away.
    /// </summary>
    [SerializeField]
    GameObject explosionEffect;
    /// <summary>
    /// 1 stops the rocket on first contact and 2 removes tiles while overlapping; any other value
    /// only shakes the camera.
    /// </summary>
    [SerializeField]
    int modeNumber = 1;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        // The shake is set on every stay call, in every mode, for as long as the overlap lasts.
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        if(modeNumber == 2)
        {
            bang.gameObject.active = true;
            boomSound.Play();
            print(collision.name);
            // Above this height, only the bang and sound repeat, and the collider stays enabled.
            if (transform.position.y <= -3)
            {
                // Switching the effect off and back on re-enables it even when it is still active
                // from an earlier blast.
                explosionEffect.active = false;
                explosionEffect.transform.position = transform.position;
                explosionEffect.transform.parent=null;
                explosionEffect.active = true;
                #region RemoveCell
                // Cells come from casting the position to int, which truncates toward zero, so x
                // -2.7 gives -2. At (1.6, -3.2) the centre is (1,-3). Rows y+1 to y-3 cover x-2 to
                // x+2 and row y-4 covers x-1 to x+1: 28 cells from x -1 to 3 and y -2 to -7.
                try
                {
                    // Each cell has its own try, so a collider without TilemapScript, or a removal
                    // that throws, skips only that cell and the rest of the pattern still runs.
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y + 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y + 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y + 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y + 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y + 1, (int)transform.position.z));
                }
                catch { }

                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y, (int)transform.position.z));
                }
                catch { }

                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 1, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 1, (int)transform.position.z));
                }
                catch { }

                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 2, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 2, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 2, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 2, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 2, (int)transform.position.z));
                }
                catch { }

                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 3, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 3, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 3, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 2, (int)transform.position.y - 3, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 2, (int)transform.position.y - 3, (int)transform.position.z));
                }
                catch { }

                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x, (int)transform.position.y - 4, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x + 1, (int)transform.position.y - 4, (int)transform.position.z));
                }
                catch { }
                try
                {
                    collision.GetComponent<TilemapScript>().RemoveCellAllNoBlock(new Vector3Int((int)transform.position.x - 1, (int)transform.position.y - 4, (int)transform.position.z));
                }
                catch { }

                // At y 100 the height check fails on any later call, so the cells are removed once
                // per launch.
                transform.position=new Vector3(-100,100,0);
                #endregion
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        GameObject.Find("Main Camera").GetComponent<CameraShakeCheck>().shakeTime = 0.2f;
        // Zero velocity and zero gravity hold the rocket in place, and the disabled collider
        // blocks further enter calls until Initialized runs.
        if (modeNumber == 1)
        {
            anim.active = false;
            rigidbody2D.velocity = new Vector2(0, 0);
            rigidbody2D.gravityScale = 0;
            isMove = false;
            boxCollider2D.enabled = false;
            Invoke("DestroyNow", 0.5f);
            bang.gameObject.active = true;
            boomSound.Play();
        }
    }

    /// <summary>
    /// Runs 0.5 seconds after a mode 1 hit; it zeroes gravity again and leaves the rocket object in
    /// place for reuse.
    /// </summary>
    void DestroyNow()
    {
        bang.gameObject.active = false;
        rigidbody2D.gravityScale = 0;
    }

    /// <summary>
    /// Re-arms the rocket: flying object shown, collider enabled, launch sound played. Because both
    /// flags were just set, it then gets a downward velocity of 50 with gravity scale 2.
    /// </summary>
    public void Initialized(Vector3 vector3)
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.velocity = new Vector2(0, 0);
        isMove = true;
        anim.active = true;
        this.transform.position = vector3;
        audioRocket.Play();
        boxCollider2D.enabled = true;
        if(isMove&&anim.active)
        {
            rigidbody2D.velocity = new Vector2(0, -50);
            rigidbody2D.gravityScale = 2;
        }
    }
}
