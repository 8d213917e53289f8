using UnityEngine;

public class MenuSound : MonoBehaviour {

	public static MenuSound myScript;

	public GameObject Sound_CarInt, Sound_CarExt, Sound_CarIdle, Sound_CarHit, Sound_PlayArea;
	public GameObject Sound_LevelComplete, Sound_Start, Sound_PoiceSieren, Sound_Button, Sound_Break, Sound_LComplete;
	// Use this for initialization
	void Start () {
		// The instance is only set here, so other scripts that read myScript before this Start
		// runs get null.
		myScript = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
