/*
 * Scale follows a sine from 0 at start to maxScale after π/speed seconds and back, repeating.
 */
using UnityEngine;

public class NightAndDayMaskAnimator : MonoBehaviour {

    public float speed;
    public float maxScale = 1.0f;

	void Start () {
        transform.localScale = new Vector3(0,0,0);
	}
	
	void Update () {
        float scale = (Mathf.Sin(Time.time * speed - Mathf.PI/2)+1)*0.5f*maxScale;
        transform.localScale = new Vector3(scale, scale, scale);
	}
}
