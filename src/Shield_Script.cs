using UnityEngine;

/// <summary>
/// Attaches to a GameObject; Unity still calls its empty Start and Update.
/// </summary>
public class Shield_Script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
