/*
 * Spins the object about the world Y axis at one degree per second.
 */
using UnityEngine;

public class Planet_Rotation : MonoBehaviour {

	void Update () {
		transform.Rotate(0,Time.deltaTime*1,0, Space.World);
	}
}
