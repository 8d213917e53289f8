/*
 * Runs once when the level-complete scene opens. It rates the finish time from
 * JControlledCar.timeseconds, adds the score to the stored total, raises the unlocked-level count
 * and truck flags in PlayerPrefs, then slides the page in and requests an ad. showRating must run
 * before the score is saved, because it sets levelscore and timebonus. The stored level count only
 * grows, since it is written only when the new value is higher.
 */
using UnityEngine;

public class Levelcomplete : MonoBehaviour {
	int nextlevel;
	bool draw1Stars = true;  
	bool draw2Stars, draw3Stars;
	float _totalSecs;
	GUIStyle textStyle = new GUIStyle();
    public GameObject pagetitle, homebtn, moregamesbtn, nextbtn;
    public TextMesh targettime;
    public TextMesh yourtime;
	string targetTime = "40";
	
	int Score;
	
	public static int levelscore;
		int timebonus;
		string medalname;
	
	
	public static bool levelcomplete;
	
	public static int unlocklevel;
	
	public static int maxunlocked;
	string remaingtim;
	string totalsecstr;
	bool scoreDelay;
	bool dispscore;
	
       
	// Use this for initialization
	void Start () {
		levelcomplete = true;
		JControlledCar.levelcompletes = false;
		// The unlocked level is the finished one plus one, so finishing level 4 unlocks level 5.
		nextlevel = JControlledCar.currentlevel;
       
        unlocklevel = nextlevel;
		unlocklevel++;
       
        showRating();
		// PlayerPrefs.GetInt returns 0 for a missing key, so the first completion starts the total
		// from zero.
		PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore+timebonus);
		
		if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked)){
			 
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);

       }

       CheckVehicleLocks();
        anim();
		
		//calling Ads
		if (PromiseAdsManager.Instance) {
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);
		}
	}


    /// <summary>
    /// Each element slides in from local x = -15 over half a second. Starts are staggered 0.2 s
    /// apart from 0.4 s, so the elements arrive one after another.
    /// </summary>
    void anim() {
		iTween.MoveFrom(pagetitle, iTween.Hash("x", -15,"time",0.5,"delay",0.4,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(homebtn, iTween.Hash("x", -15,"time",0.5,"delay",0.6,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(nextbtn, iTween.Hash("x", -15,"time",0.5,"delay",0.8,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(moregamesbtn, iTween.Hash("x", -15,"time",0.5,"delay",1,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
    }
		
	// Update is called once per frame
	void Update () {
       
		
		float _timer = 2f;
		_timer -=Time.time;
		
		if(_timer <=0)
		{
			scoreDelay = true;
			_timer = 2f;
		}
		
	}
	
    void showRating() {

        print("On ShowRating Fun");
   
		_totalSecs = Mathf.Abs(JControlledCar.timeseconds);
		print("time" + _totalSecs);
		
		// Under 30 s earns 500 plus a 500 bonus, 30 to 120 s inclusive earns 200 plus 200, and
		// over 120 s earns 100 plus 100. A 45 s run adds 400 to the total.
		if (_totalSecs >= 30 && _totalSecs <= 120)
		{
			draw2Stars = true;
				levelscore = 200;
				timebonus = 200;
				medalname = "Silver";
		}
		else if (_totalSecs > 120)
		{	
			draw3Stars = true;;
			 	medalname = "Bronze";
				levelscore = 100;
				timebonus = 100;
		}
		else if (_totalSecs < 30){
			print("GREAT.....SHOW 5 STARS");
			draw1Stars = true;
				medalname = "Gold";
				levelscore = 500;
				timebonus = 500;
		}
		
		
		float tottime = JControlledCar.timeseconds;
			// The cast happens before the division, so both parts use whole seconds: 125.7 s gives
			// 2 minutes and 5 seconds, shown as "02:05".
			int minutes = (int) tottime / 60; 
			int seconds = (int) tottime % 60;
			totalsecstr = string.Format("{0:00}:{1:00}", minutes, seconds);
			remaingtim = _totalSecs.ToString();
		
			yourtime.text = totalsecstr;
			// The targettime label gets the unformatted absolute seconds, such as "125.7".
			targettime.text = remaingtim;
		
	}
	string timeconverting(float tottim){
		
        print("=vachindi=" + tottim);
        tottim = 0;
        //Get the seconds
        float seconds = System.Math.Abs(tottim % 60);
		print(seconds+":::secssecs");

        //Get the minutes
        float minutes = System.Math.Abs(tottim / 60);
		print (minutes+":::MINNNN");

		string totalsecs = string.Format("{0:00}:{1:00}", minutes, seconds);
		return totalsecs;
	}
	
	
	void CheckVehicleLocks(){
		
		// The thresholds add up, so an unlock level of 6 sets the flags for trucks 2 and 3. Each
		// flag is stored as the string "true".
		if(unlocklevel>=3)
		{
			PlayerPrefs.SetString(gameEnum.Truck2UnLocked, true.ToString().ToLower());
			print("Unlocked Level :" + unlocklevel);
			print("Car2 Unlocked");
		}
		if(unlocklevel>=5)
		{
				PlayerPrefs.SetString(gameEnum.Truck3UnLocked, true.ToString().ToLower());
			print("Unlocked Level :" + unlocklevel);
			print("Car3 Unlocked");
		}
		if(unlocklevel>=7)
		{
				PlayerPrefs.SetString(gameEnum.Truck4UnLocked,true.ToString().ToLower());
			print("Unlocked Level :" + unlocklevel);
			print("Car4 Unlocked");
		}
		if(unlocklevel>=9)
		{
				PlayerPrefs.SetString(gameEnum.Truck5UnLocked,true.ToString().ToLower());
			print("Unlocked Level :" + unlocklevel);
			print("Car5 Unlocked");
				
		}
	}
}
