using UnityEngine;

public class AudienceMouseGroupScript : MonoBehaviour
{
    public void ReadyPosition() { }
}
