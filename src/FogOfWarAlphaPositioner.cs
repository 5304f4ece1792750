/*
 * Keeps this object on the X and Y of dungeonCharacter every frame while keeping its own Z.
 */
using UnityEngine;

/// <summary>
/// 暗雾组，迷雾，FogOfWar
/// </summary>
public class FogOfWarAlphaPositioner : MonoBehaviour {

    public Transform dungeonCharacter;

	void Start () {
		
	}
	
	void Update () {
        transform.position = new Vector3(dungeonCharacter.position.x, dungeonCharacter.position.y, transform.position.z);	
	}
}
