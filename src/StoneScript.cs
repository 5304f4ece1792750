/*
 * Controls a breakable stone: its Rigidbody2D has x frozen while it falls. When a trigger named
 * FireBall or BoomAreaCheck touches it, the stone plays a break animation, starts the charge sound
 * and shakes the camera through CameraFollow. After 2 seconds StoneExplosion shows the explosion,
 * stops the shake and deactivates the stone. When is1_3Stage is set, it also sets isDown on a
 * spike group.
 */
using UnityEngine;

public class StoneScript : MonoBehaviour
{
  private Rigidbody2D rigidbody2D;



  [SerializeField]
  private CameraFollow cameraFollow;

  [SerializeField]
  private GameObject explosionGameobject;

  [SerializeField]
  private Animator anim;

  [SerializeField]
  private GameObject chargeSoundEffect;
  [SerializeField]
  private GameObject boomSoundEffect;

  private bool isShake;

  [SerializeField]
  private GameObject targetObject;
  public bool is1_3Stage;
  // Start is called before the first frame update
  void Start()
  {
    
      rigidbody2D = GetComponent<Rigidbody2D>();
    
  }

  // Update is called once per frame
  void Update()
  {
    // Rotation stays frozen in both cases; x is locked only while the velocity is downward, so
    // sideways movement is possible only when not falling.
    if (rigidbody2D.velocity.y < 0)
    {
      rigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
    }
    else
    {
      rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
    }
    // Set every frame while isShake holds, so if another script clears cameraFollow.isShake it is
    // turned back on until StoneExplosion runs.
    if (isShake)
    {
      cameraFollow.isShake = true;
    }
  }
  void OnTriggerEnter2D(Collider2D collision)
  {
    // Each matching trigger entry schedules its own StoneExplosion call.
    if (collision.name == "FireBall")
    {
      isShake = true;
      anim.Play("stoneBreak");
      chargeSoundEffect.active = true;
      Invoke("StoneExplosion", 2f);
    }
    if (collision.transform.name == "BoomAreaCheck")
    {
      isShake = true;
      anim.Play("stoneBreak");
      chargeSoundEffect.active = true;
      Invoke("StoneExplosion", 2f);
    }
  }
  void StoneExplosion()
  {
    boomSoundEffect.active = true;
    // Detached so it stays active when this object is deactivated below, because a child of an
    // inactive object is inactive too.
    explosionGameobject.transform.parent = null;
    explosionGameobject.active = true;
    isShake = false;
    cameraFollow.isShake = false;
    gameObject.active = false;
    if(is1_3Stage)
    {
        targetObject.GetComponent<SpikeGroup1_3Script>().isDown = true;
    }
  }
  void StopShake()
  {

  }
}
