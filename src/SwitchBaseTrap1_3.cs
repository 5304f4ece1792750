/*
 * Drives a trap while actionMode is 1. Each frame it destroys nellPillar, aims Transform at
 * targetObj, moves Obj along local x at 15 units per second and spins Anim at 600 degrees per
 * second. The spin is clockwise when isLeftRotation is set. A trigger from an object named Nell
 * sets actionMode to 2, which stops all of this.
 */
using UnityEngine;

public class SwitchBaseTrap1_3 : MonoBehaviour
{

  [SerializeField]
  private bool isLeftRotation = true;

  private bool isTrackTarget = true;

  [SerializeField]
  private GameObject Anim;
  [SerializeField]
  private GameObject Obj;
  [SerializeField]
  private Transform Transform;
  [SerializeField]
  private Transform targetObj;

  [SerializeField]
  private GameObject nellPillar;
  public int actionMode;
  // Start is called before the first frame update
  void Start()
  {
    
  }

  // Update is called once per frame
  void Update()
  {
    if (actionMode == 1)
    {
      
      // Runs every frame in mode 1; any exception thrown by Destroy is discarded.
      try
      {
          Destroy(nellPillar);
      }
      catch
      {

      }
      
      LookAt2D(targetObj);
      Obj.transform.localPosition = new Vector3(Obj.transform.localPosition.x + 15 * Time.deltaTime,
        Obj.transform.localPosition.y,
        Obj.transform.localPosition.z);
      if (isLeftRotation)
      {
        // The spin is 600 degrees per second.
        Anim.transform.Rotate(new Vector3(0, 0, -600f * Time.deltaTime));
      }
      else
      {
        Anim.transform.Rotate(new Vector3(0, 0, 600f * Time.deltaTime));
      }

    }
  }
  void LookAt2D(Transform target)
  {
    Vector3 direction = target.position - Transform.position;
    // Atan2 gives the direction's angle, here in degrees: a target straight above gives 90 and one
    // straight left gives 180, so Transform's local x axis points at the target.
    float angle = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
    Transform.rotation = Quaternion.AngleAxis(angle, Vector3.forward);
  }

  void OnTriggerEnter2D(Collider2D collision)
  {
    if (collision.name == "Nell")
    {
      actionMode = 2;
    }
    
  }
}
