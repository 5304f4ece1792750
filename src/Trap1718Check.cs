/*
 * While isActive holds and Nell's world y is above 0.6, each frame throws Law upward at 30 units
 * per second, plays its hurt animation and turns it 50 degrees. On the first such frame every coin
 * in coinGroup is moved to Law's position and activated; isAct keeps that step to once.
 */
using UnityEngine;

public class Trap1718Check : MonoBehaviour
{
  public bool isActive;
  public bool isAct;

  [SerializeField]
  private GameObject[] coinGroup;
  [SerializeField]
  private GameObject nell;
  [SerializeField]
  private GameObject Law;
  void Start()
  {
    
  }

  // Update is called once per frame
  void Update()
  {
    if (isActive&&nell.transform.position.y > 0.6)
    {
      Law.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 30);
      Law.GetComponent<Animator>().Play("businessmanHurt");
      // The turn is per frame, not scaled by deltaTime, so the spin speed follows the frame rate.
      Law.transform.Rotate(0, 0, 50);
      if (!isAct)
      {
        isAct = true;
        for (int i = 0; i < coinGroup.Length; i++)
        {
          coinGroup[i].transform.position = new Vector3(Law.transform.position.x, Law.transform.position.y, Law.transform.position.z);
          coinGroup[i].active = true;
        }
      }
    }
  }
}
