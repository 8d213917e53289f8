using UnityEngine;

public class CameraLookAt : MonoBehaviour {

	public GameObject camera1, camera2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame the camera covers a deltaTime share of the remaining gap, about 1/60 at 60
		// fps, so it eases in behind camera2.
		transform.position = Vector3.Lerp (transform.position, camera2.transform.position, Time.deltaTime);
	}
}
