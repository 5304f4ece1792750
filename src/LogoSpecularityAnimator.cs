/*
 * A coroutine started in Start repeatedly sweeps the object along X from startX to endX at speed
 * units per second, waits delay seconds, then jumps back to startX.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LogoSpecularityAnimator : MonoBehaviour {

    public float startX, endX, speed, delay;

	void Start () {
        StartCoroutine(AnimateSpecularity());
	}
	
	void Update () {
		
	}

    private IEnumerator AnimateSpecularity()
    {
        while(true)
        {
            transform.position = new Vector3(startX, transform.position.y, transform.position.z);
            // If startX is already at or past endX, the sweep is skipped and the object only waits
            // at startX.
            while (transform.position.x<endX)
            {
                transform.position += new Vector3(speed * Time.deltaTime, 0,0);
                yield return null;
            }
            yield return new WaitForSeconds(delay);
        }
    }
}
