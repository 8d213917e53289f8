using UnityEngine;

/// <summary>
/// The level's pedal buttons. Every touch is looked at, so the truck accelerates while another
/// finger turns the steering wheel.
/// </summary>
public class multitouch : MonoBehaviour {

	public GUITexture accel, brake, gear;
	public static bool accelG, deAccelG, gearG;

	void Update () {
		accelG = false;
		deAccelG = false;
		foreach (Touch touch in Input.touches) {
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
				continue;
			if (accel.GetScreenRect().Contains(touch.position))
				accelG = true;
			if (brake.GetScreenRect().Contains(touch.position))
				deAccelG = true;
			// Each new touch on the gear button flips between forward and reverse.
			if (touch.phase == TouchPhase.Began && gear.GetScreenRect().Contains(touch.position))
				gearG = !gearG;
		}
	}
}
