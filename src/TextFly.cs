/*
 * Throws this text object upward a single time, on the first frame the linked textGroup's isFly is
 * true; isFlying then blocks any repeat.
 */
using UnityEngine;

public class TextFly : MonoBehaviour
{
    private Rigidbody2D rigidbody2D;
    private bool isFlying;
    [SerializeField] private bool isText = true;
    //文字飞出的总开关
    [SerializeField] private TextFly textGroup;
    
    public bool isFly;
    
    void Start()
    {
        if (isText)
        {
            rigidbody2D = GetComponent<Rigidbody2D>();
        }
    }

    void Update()
    {
        if (isText == true && textGroup.isFly == true && isFlying == false)
        {
            isFlying = true;
            rigidbody2D.gravityScale = 200;
            // Random.Range on ints leaves out the maximum, so x is -3 to 2 and y is 500 to 999.
            rigidbody2D.velocity = new Vector2(Random.Range(-3, 3), Random.Range(500, 1000));
        }
    }
}
