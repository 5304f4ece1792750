/*
 * Swings the object along X between -3 and 3 on a cosine, with a random phase of 0–3 and a speed
 * of 1–1.7 for each instance so copies move out of step. It mirrors X scale by direction.
 */
using UnityEngine;

public class DungeonCharacterAnimator : MonoBehaviour {

    private float _initialRandomTime;
    private float _randomSpeed;

	void Start () {
        _initialRandomTime = Random.Range(0f, 3f);
        _randomSpeed = Random.Range(1f, 1.7f);
	}
	
	void Update () {
        float time = Time.time * _randomSpeed + _initialRandomTime;
        transform.position = new Vector3(Mathf.Cos(time) * 3, transform.position.y, transform.position.z);

        // In the first half of each 2π cycle the cosine falls and the object moves toward -3 with
        // positive scale; in the second half it moves toward +3 mirrored.
        if (time % (Mathf.PI*2) < Mathf.PI)
            transform.localScale = new Vector3(0.5f,0.5f,0.5f);
        else
            transform.localScale = new Vector3(-0.5f, 0.5f, 0.5f);
	}
}
