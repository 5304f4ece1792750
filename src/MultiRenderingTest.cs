/*
 * Requires a Camera and holds two integer settings; its callbacks are empty.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]
public class MultiRenderingTest : MonoBehaviour {

	public int testRender = 64;    // テストの描画回数
	public int totalBatch = 6;

	void Start() {
		
	}

	void Update() {
		
	}
}
