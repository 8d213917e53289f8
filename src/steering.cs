using UnityEngine;

/// <summary>
/// Draws a rotatable steering-wheel texture and publishes its angle in the static angle field.
/// </summary>
public class steering : MonoBehaviour {
	
	/// <summary>
	/// The size
	/// </summary>
	public Vector2 size = new Vector2(128f,128f);
	
	private Vector2 pos= new Vector2(0f,0f);
	/// <summary>
	/// The texture.
	/// </summary>
	public Texture2D texture;
	
	/// <summary>
	/// The rect.
	/// </summary>
	
	private Rect rect;
	
	/// <summary>
	/// Pivot point, this is the center of our GUI Texture
	/// </summary>
	
	private Vector2 pivot;
	
	/// <summary>
	/// If we are currently rotating
	/// </summary>
	private bool rotating;
	
	/// <summary>
	/// Angle of Initial Mouse Point
	/// </summary>
	private float initialMouseAngle;
	public static float angle = 0;
	bool nowLerp ;
	// Use this for initialization
	void Start () {
		
		UpdateSettings();
		
	}
	
	/// <summary>
	/// Updates The Settings of Rect and Pivot
	/// </summary>
	private void UpdateSettings()
	{
		
		this.pos = new Vector2(transform.localPosition.x,transform.localPosition.y);
		
		//We need to keep X and Y as the same 
		this.rect = new Rect(this.pos.x - this.size.x * 0.5f,this.pos.y - size.y * 0.5f,size.x,size.y);
		
		this.pivot = new Vector2(rect.xMin + rect.width * 0.5f,rect.yMin + rect.height * 0.5f);
	}
	
	
	void OnGUI()
	{
		if(Application.isEditor)
			this.UpdateSettings();
		
		
		Vector2 eventPosition = Input.mousePosition;
		// Input.mousePosition has its origin at the bottom-left, GUI at the top-left, so Y is
		// flipped before hit-testing the rect.
		eventPosition.y = Screen.height - eventPosition.y; // Flip the Y
		
		
		if (Input.GetMouseButtonDown(0) && rect.Contains(eventPosition)) 
		{
			
			Vector2 cursorPoint = eventPosition - pivot;
			
			// get the angle from the pivot point to the initial mouse position.
			initialMouseAngle = Mathf.Atan2(cursorPoint.y, cursorPoint.x) - angle * Mathf.Deg2Rad;
			
			//say that we are now rotating the guiTexture
			rotating = true;
			
		} 
		else if (Input.GetMouseButton(0) && rotating) 
		{
			
			Vector2 cursorPoint = eventPosition - pivot;
			
			//Get our Angle
			angle = (Mathf.Atan2(cursorPoint.y, cursorPoint.x) - initialMouseAngle) * Mathf.Rad2Deg;
			
			print("value of angle" + angle);
			
		}
		else if(Input.GetMouseButtonUp(0))
		{
			float value = 0.1f;
			// On release the wheel springs back to nearly straight rather than exactly zero.
			angle = value;
			//say that we are not rotating
			
			rotating = false;
		}
		
		
		// RotateAroundPivot changes GUI.matrix for everything drawn after it, so the matrix is
		// restored once the texture is drawn.
		Matrix4x4 backupMatrix = GUI.matrix;
		
		GUIUtility.RotateAroundPivot(angle,pivot);
		
		
		GUI.DrawTexture(rect,this.texture);
		
		
		GUI.matrix = backupMatrix;
	}
	
	void Update () 
	{
	}
	
}
