/*
 * Bobs the object 0.2 units around its start position and rocks it ±5 degrees about Z, both driven
 * by time at 2 rad/s.
 */
using UnityEngine;

public class ShipMover : MonoBehaviour {

    private Vector3 _primaryPosition = Vector3.zero;

	void Start () {
        _primaryPosition = transform.position;
	}
	
	void Update () {
        transform.position = _primaryPosition + new Vector3(0, Mathf.Sin(Time.time * 2) * 0.2f, 0);
        transform.eulerAngles = new Vector3(0, 0, Mathf.Cos(-Time.time * 2) * 5);
	}
}
