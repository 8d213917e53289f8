/*
 * Keeps a visible wheel model on its WheelCollider. Each frame it is placed at the ground contact
 * or at full suspension droop, then spun and steered to match the collider.
 */
using UnityEngine;

public class wheelalign : MonoBehaviour {

	float rotationvalue;
	public WheelCollider corresponding;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		RaycastHit hit;
		Vector3 wheelpos = corresponding.transform.TransformPoint(corresponding.center);
		// Casts down from the collider centre as far as suspension plus radius. On a hit, the
		// wheel sits one radius above the contact point.
		if (Physics.Raycast(wheelpos, -corresponding.transform.up, out hit, corresponding.suspensionDistance + corresponding.radius))
		{
			transform.position = hit.point + (corresponding.transform.up * corresponding.radius);
		}
		else
		{
			transform.position = wheelpos - (corresponding.transform.up * corresponding.suspensionDistance);
		}
		// rpm × 6 gives degrees per second, since one rpm is 360° per 60 s; 100 rpm over a 0.02 s
		// frame adds 12°.
		rotationvalue += corresponding.rpm * (6) * Time.deltaTime;
		transform.rotation = corresponding.transform.rotation * Quaternion.Euler(rotationvalue , corresponding.steerAngle, 0);
		
	}
	
	
	void OnCollisionEnter(Collision col) {
		if (col.gameObject) {
			// Anything that collides with the wheel is reparented under it and then moves with it.
			col.transform.parent = transform;
		}
}
}
