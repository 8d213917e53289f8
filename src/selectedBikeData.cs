/*
 * Handles the vehicle-select screen. A click casts a ray from thiscam, and a hit on an object
 * named truck1 to truck5 stores that name in selectedbike and loads the chosen level through the
 * Loading1 scene. Truck 1 is always selectable, while the others need their PlayerPrefs flag set
 * to "true". Start first derives unlock flags from the stored level count, then hides the lock
 * overlays l2 to l5 for unlocked trucks.
 */
using UnityEngine;

public class selectedBikeData : MonoBehaviour {

	public static  string selectedbike;
	public GameObject l2, l3, l4, l5;
	/// <summary>
	/// Static handle to the live instance, set in Start, so shareUnlockFun can be reached without a
	/// reference.
	/// </summary>
	public static selectedBikeData mee;
	
	int bikesUnlocked;
	public Camera thiscam;
	RaycastHit hit;
	Ray ray;
	void Start () {
		mee = this;
		// The thresholds are strictly greater than, so a stored count of 6 unlocks trucks 3 and 4.
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>3)
		{
			PlayerPrefs.SetString(gameEnum.Truck3UnLocked,true.ToString().ToLower());
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>5)
		{
			PlayerPrefs.SetString(gameEnum.Truck4UnLocked, true.ToString().ToLower());
		}
		
		if(PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)>7)
		{
			PlayerPrefs.SetString(gameEnum.Truck5UnLocked, true.ToString().ToLower());
		}
		checkBikesLockStatus();
	}
	
	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0))
		{
			ray = thiscam.ScreenPointToRay(Input.mousePosition);
			// Only hits within 200 units count. A hit has one name, so at most one branch loads a
			// level.
			if(Physics.Raycast(ray, out hit, 200)){
				print(hit.transform.name);
			if(hit.transform.name=="truck1"){
				selectedbike = "truck1";
				goToOtherLevel();
			}
				if(hit.transform.name=="truck2"&&PlayerPrefs.GetString(gameEnum.Truck2UnLocked)==true.ToString().ToLower())
			{
					selectedbike = "truck2";
					goToOtherLevel();
			}
				if(hit.transform.name=="truck3"&&PlayerPrefs.GetString(gameEnum.Truck3UnLocked)==true.ToString().ToLower())
			{
					selectedbike = "truck3";
					goToOtherLevel();
			}
				if(hit.transform.name=="truck4"&&PlayerPrefs.GetString(gameEnum.Truck4UnLocked)==true.ToString().ToLower())
			{
					selectedbike = "truck4";
					goToOtherLevel();
			}
				if(hit.transform.name=="truck5"&&PlayerPrefs.GetString(gameEnum.Truck5UnLocked)==true.ToString().ToLower())
			{
					selectedbike = "truck5";
					goToOtherLevel();
			}
			
			
			print(hit.transform.name + "hit.transform.name");
				
			}
		}
	}
	
	void goToOtherLevel(){
		// The level to load is the one chosen on the main menu's level page, then the Loading1
		// scene loads it.
		Loading1.levelName = "level" + MenuManager.currentLevel;
		Application.LoadLevel("Loading1");
	}
	public void checkBikesLockStatus(){
		
		if(PlayerPrefs.GetString(gameEnum.Truck2UnLocked)==true.ToString().ToLower())
		{
			l2.gameObject.SetActive(false);
		}
		if(PlayerPrefs.GetString(gameEnum.Truck3UnLocked)==true.ToString().ToLower())
		{
			l3.SetActive(false);
		}
		if(PlayerPrefs.GetString(gameEnum.Truck4UnLocked)==true.ToString().ToLower())
		{
			l4.SetActive(false);
		}
		if(PlayerPrefs.GetString(gameEnum.Truck5UnLocked)==true.ToString().ToLower())
		{
			l5.SetActive(false);
			
		}
		
	}
	
	/// <summary>
	/// Unlocks truck 2 outright and hides its lock overlay at once, without waiting for the next
	/// Start.
	/// </summary>
	public void shareUnlockFun(){

		PlayerPrefs.SetString(gameEnum.Truck2UnLocked, true.ToString().ToLower());
		l2.gameObject.SetActive(false);
	}
}
