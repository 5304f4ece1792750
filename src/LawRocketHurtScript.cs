/*
 * When a collider named RocketBang or RocketSmasher(Clone) enters this trigger, it plays
 * businessmanHurt and sets the businessman's isHitFly flag.
 */
using UnityEngine;

public class LawRocketHurtScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private BusinessmanLawScript businessman;
    void Start()
    {
        
    }

    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // "(Clone)" is the suffix Unity adds to instantiated copies, so the second name matches
        // spawned smashers.
        if (collision.name == "RocketBang" ||
            collision.name == "RocketSmasher(Clone)")
        {
            anim.Play("businessmanHurt");
            businessman.isHitFly = true;
        }
    }
}
