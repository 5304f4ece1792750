/*
 * Scrolls the material's main texture offset at USpeed and VSpeed per second; % 1 keeps each
 * component between -1 and 1.
 */
using UnityEngine;

public class UVAnimator : MonoBehaviour {

    public float USpeed;
    public float VSpeed;

	void Start () {
		
	}
	
	void Update () {
        Vector2 uv = GetComponent<Renderer>().material.mainTextureOffset;
        uv = uv + new Vector2(USpeed * Time.deltaTime, VSpeed * Time.deltaTime);
        uv.x %= 1;
        uv.y %=1;
        GetComponent<Renderer>().material.mainTextureOffset = uv;
    }
}
