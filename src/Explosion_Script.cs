/*
 * Plays an explosion by putting the next Animation frame into GUI_Explosion's background every
 * 0.05 s, then destroys the object after the last frame.
 */
using UnityEngine;

public class Explosion_Script : MonoBehaviour {
	public GUIStyle GUI_Explosion;
	public Texture2D[] Animation;
	public Rect Explosion_Position;
	private float Shot;
	private int step;
	
	void Start () {		

	}
	
	void Update () {
		Calculate_Explosion_Animation();
	}
	
	void OnGUI () {

	}

	private void Calculate_Explosion_Animation() {
		Shot +=Time.deltaTime;
		if (Shot >= 0.05f) {
			GUI_Explosion.normal.background = Animation[step];
			step +=1;
			Shot = 0;
		}
		if (step >= Animation.Length) {
			Destroy(gameObject);
		}
	}
}
