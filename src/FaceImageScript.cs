using UnityEngine;

/// <summary>
/// The face window panel: shows Nell's face for a moment when she strikes a hidden block.
/// </summary>
public class FaceImageScript : MonoBehaviour
{
    [SerializeField]
    private GameObject hideCubeFace;

    public void HideCube()
    {
        hideCubeFace.active = true;
        // Another block struck while the face shows starts its two seconds again.
        CancelInvoke("FaceHide");
        Invoke("FaceHide", 2);
    }

    private void FaceHide()
    {
        hideCubeFace.active = false;
    }
}
