using UnityEngine;

/// <summary>
/// Apple thrown or shot by a mouse, or by Nell. It flies by its Rigidbody2D; once an enemy has
/// sent it back it hurts Nell.
/// </summary>
public class appleScript : MonoBehaviour
{
    // 2 flies left, 3 flies right; the shooter sets it, and the apple takes it once.
    public int actionNumber;
    public bool isEnemyAttack;
    private float moveSpeed = 10;
    private float speedY;
    private Rigidbody2D rigidbody2D;

    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // The speed is given once and the mode cleared, so the body flies on by itself and a
        // rebound or a spring that flips its velocity is kept. A pooled apple is sent again by
        // setting the mode again.
        if (actionNumber == 2)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, speedY);
            actionNumber = 0;
            speedY = 0;
        }
        else if (actionNumber == 3)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, speedY);
            actionNumber = 0;
            speedY = 0;
        }
    }

    /// <summary>
    /// Gives the next shot a random upward speed between min and max.
    /// </summary>
    public void CreatRangeSpeedY(float min, float max)
    {
        speedY = Random.Range(min, max);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "PlayerHurtZone" && isEnemyAttack)
        {
            collision.transform.parent.GetComponent<Nell_Script>().lifeCheck.isLife = false;
        }
    }
}
