using UnityEngine;

public class Level_script : MonoBehaviour 
{
/// <summary>
/// Public fields are serialized by Unity and set in the Inspector.
/// </summary>
public GameObject Boss;
public int[] Ship_Type;
public float[] Pause_Between_Ships;
	public float Time_Total;
// Use this for initialization
	void Start () 
	{
	
	}
// Update is called once per frame
	void Update ()
	{
	
	}
}
