/*
 * Scrolls the texture of one material on this object's renderer, picked by indexValue: along V
 * when front is set, otherwise along U, with the other axis kept.
 */
using UnityEngine;

public class ArrowPanelAnimation : MonoBehaviour {

	public bool StartAnimation = true;
	public float AnimationSpeed = 1f;
	public bool ToLeft;
	
	public bool backward;
	public bool front;
	
	public float offset;
	public int indexValue;
	
	void FixedUpdate () 
	{
		// The offset grows with elapsed time: at 3 seconds and speed 2 it is 6, or -6 once
		// backward or ToLeft flips it.
		offset = Time.time * AnimationSpeed;
		if (front)
		{
			if (backward)
				offset *= -1f;
			renderer.materials[indexValue].mainTextureOffset = new Vector2 (renderer.materials[indexValue].mainTextureOffset.x, offset);
			if (offset >= 10f || offset <= -10f)
				offset = 0f;
		}
		else
		{
			if (ToLeft)
				offset *= -1f;
			renderer.materials[indexValue].mainTextureOffset = new Vector2 (offset, renderer.materials[indexValue].mainTextureOffset.y);
			if (offset >= 10f || offset <= -10f)
				offset = 0f;
		}
	}
}
