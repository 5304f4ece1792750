/*
 * Animates the camera's orthographic size by tweening the z of a reference object and copying that
 * z into the size every frame. Setting either public flag starts a four-second tween to minSize or
 * maxSize and clears the flag, so each request starts one tween.
 */
using UnityEngine;
using DG.Tweening;
public class CameraSizeSetScript : MonoBehaviour
{
    [SerializeField]
    private Camera camera;
    public bool isReduceCameraSize, isAddCameraSize;
    public float minSize, maxSize;
    [SerializeField]
    private GameObject reference;
    void Start()
    {
        reference.transform.position = new Vector3(0, 0, camera.orthographicSize);
    }

    // Update is called once per frame
    void Update()
    {
        camera.orthographicSize = reference.transform.position.z;
        if (isReduceCameraSize)
        {
            reference.transform.DOMoveZ(minSize, 4);
            isReduceCameraSize = false;
        }
        if (isAddCameraSize)
        {
            reference.transform.DOMoveZ(maxSize, 4);
            isAddCameraSize = false;
        }
    }
}
