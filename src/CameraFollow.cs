/*
 * Moves a separate camera object toward a player transform each frame while isFollow is set, with
 * two modes per axis. In slide mode the camera eases toward the player until the gap is under 0.05
 * units, then slide mode switches itself off. In margin mode the camera moves only once the gap
 * exceeds xMargin or yMargin. The resulting x and y are clamped between mixXAndY and maxXAndY,
 * isShake adds a random vertical jitter, and the camera's z is kept on every assignment.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
  public Vector2 maxXAndY;
  /// <summary>
  /// Lower clamp bounds for camera x and y, used with maxXAndY as the upper bounds in TrackPlayer.
  /// </summary>
  public Vector2 mixXAndY;
  public float xMargin = 1f;
  public float yMargin = 1f;
  public float xSmooth = 4f;
  public float ySmooth = 4f;
  public float shakeForce = 0.1f;
  public bool isFollow = true;
  public bool isShake;

  /// <summary>
  /// While set, that axis slides toward the player instead of using the margin check; TrackPlayer
  /// clears it once the gap is under 0.05.
  /// </summary>
  public bool isSlideX;
  public bool isSlideY;

  public GameObject camera;
  public Transform player;
  void Awake()
  {

  }
  bool CheckXMargin()
  {
    return Mathf.Abs(camera.transform.position.x - player.position.x) > xMargin;
  }
  bool CheckYMargin()
  {
    return Mathf.Abs(camera.transform.position.y - player.position.y) > yMargin;
  }
  // Update is called once per frame
  void Update()
  {
    if (isFollow)
    {
      TrackPlayer();
    }
  }
  void TrackPlayer()
  {
    float targetX = camera.transform.position.x;
    float targetY = camera.transform.position.y;
    if(isSlideX)
    {
      if (camera.transform.position.x < player.position.x)
      {
        
        // Aims at least one unit ahead so each step keeps a usable size. With xSmooth 4 and a 0.02
        // s frame, t is 0.32: a camera at 0 with the player at 5 moves to 1.6. With the player at
        // 0.1 the target is 1, so the camera lands at 0.32, past the player, and the next frame's
        // opposite branch pulls it back.
        targetX = Mathf.Lerp(camera.transform.position.x, Mathf.Max(player.position.x, camera.transform.position.x + 1), xSmooth * Time.deltaTime * 4);
      }
      if (camera.transform.position.x > player.position.x)
      {

        targetX = Mathf.Lerp(camera.transform.position.x, Mathf.Min(player.position.x, camera.transform.position.x - 1), xSmooth * Time.deltaTime * 4);

      }
      if (Mathf.Abs(camera.transform.position.x - player.transform.position.x) < 0.05f)
      {
        isSlideX = false;
      }
    }
    else if(!isSlideX && CheckXMargin())
    {
      // Mathf.Lerp clamps t to 0..1, so with xSmooth at 1 or more this jumps straight to the
      // player's x once the gap passes the margin.
      targetX = Mathf.Lerp(camera.transform.position.x, player.position.x, xSmooth);
    }
    if(isSlideY)
    {
      if (camera.transform.position.y < player.position.y)
      {

        targetY = Mathf.Lerp(camera.transform.position.y, Mathf.Max(player.position.y, camera.transform.position.y + 1), ySmooth * Time.deltaTime * 4);
      }
      if (camera.transform.position.y > player.position.y)
      {

        targetY = Mathf.Lerp(camera.transform.position.y, Mathf.Min(player.position.y, camera.transform.position.y - 1), ySmooth * Time.deltaTime * 4);

      }
      if (Mathf.Abs(camera.transform.position.y - player.transform.position.y) < 0.05f)
      {
        isSlideY = false;
      }
    }
    // Not chained with else as the x axis is, so in the frame the slide ends this margin check can
    // still overwrite targetY.
    if (!isSlideY && CheckYMargin())
    {
      targetY = Mathf.Lerp(camera.transform.position.y, player.position.y, ySmooth);
    }
    targetX = Mathf.Clamp(targetX, mixXAndY.x, maxXAndY.x);
    targetY = Mathf.Clamp(targetY, mixXAndY.y, maxXAndY.y);
    
    if (isShake)
    {
      // The offset ranges from -0.025 up to -0.025 + 2 * shakeForce; with shakeForce 0.1 that is
      // -0.025 to 0.175.
      camera.transform.position = new Vector3(targetX, targetY + (-0.025f + shakeForce * UnityEngine.Random.value * 2), camera.transform.position.z);
      if (Mathf.Abs(camera.transform.position.x - targetX) > 1)
      {
        camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z);
      }
      // Only true when the offset passes 1, which needs shakeForce above about 0.51; that frame
      // then falls back to the unshaken position.
      if (Mathf.Abs(camera.transform.position.y - targetY) > 1)
      {
        camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z);
      }
    }
    else
    {
      camera.transform.position = new Vector3(targetX,  targetY, camera.transform.position.z);
    }
  }
  void Start()
  {
    
  }
}
