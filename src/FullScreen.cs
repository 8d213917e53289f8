using UnityEngine;

public class FullScreen : MonoBehaviour {

	public GUITexture Image;
	// Use this for initialization
	void Start () {
		// The inset is set only once at start, so a later screen size change is not picked up.
		Image.guiTexture.pixelInset = new Rect (0, 0, Screen.width, Screen.height);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
