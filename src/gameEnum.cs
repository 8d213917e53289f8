/// <summary>
/// PlayerPrefs key names; each key's value is its own name.
/// </summary>
public class gameEnum {

	public const string Score = "Score";
	public const string LevelsUnlocked = "LevelsUnlocked";
	public const string Truck2UnLocked = "Truck2UnLocked";
	public const string Truck3UnLocked = "Truck3UnLocked";
	public const string Truck4UnLocked = "Truck4UnLocked";
	public const string Truck5UnLocked = "Truck5UnLocked";
}
