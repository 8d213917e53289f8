using UnityEngine;

/// <summary>
/// The loading scene: loads the level that the menu or the garage chose.
/// </summary>
public class Loading1 : MonoBehaviour {

	public static string levelName;

	void Start () {
		Application.LoadLevel(levelName);
	}
}
