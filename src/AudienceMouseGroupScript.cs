using UnityEngine;

/// <summary>
/// The little audience mice of the boss stage. The fight switches the group on and, at the first
/// jump of each of the boss's jump cycles, calls ReadyPosition to bring the audience to its place.
/// </summary>
public class AudienceMouseGroupScript : MonoBehaviour
{
    [SerializeField]
    private Vector3 readyPosition;

    public void ReadyPosition()
    {
        transform.localPosition = readyPosition;
    }
}
