/*
 * When a level finishes, this code rates the run by its elapsed seconds, adds the tier's points to
 * the score saved in PlayerPrefs, and raises the stored unlocked-level count. It then sets truck
 * unlock flags and slides the title and buttons into place. Start runs these steps in order.
 * showRating fills the static levelscore and the timebonus before they are saved. unlocklevel is
 * set before CheckVehicleLocks reads it.
 */
using UnityEngine;
using System;

public class LevelComplete_New : MonoBehaviour {

	public GameObject pagetitle,homebtn,moregamesbtn;
	public TextMesh targettime,yourtime;
    int nextlevel;
    GUIStyle textStyle = new GUIStyle();
    bool draw1Stars = true;
    bool draw2Stars;
    bool draw3Stars;
    string targetTime = "40";
    float _totalSecs;

    int Score;
    public static int levelscore;
    int timebonus;
    string medalname;

    public static bool nextLevel;
    public static int unlocklevel,maxunlocked;

    string remaingtim,totalsecstr;
    bool scoreDelay;
    bool dispscore;
    void Start () 
    {
        nextLevel = true;
        nextlevel = JControlledCar.currentlevel;

        // unlocklevel is the level after the one just played; for example, a currentlevel of 4
        // gives 5.
        unlocklevel = nextlevel; unlocklevel++;
        // This must run before the score update, because it sets levelscore and timebonus, which
        // are added to the stored total.
        showRating();
        PlayerPrefs.SetInt(gameEnum.Score, PlayerPrefs.GetInt(gameEnum.Score) + levelscore + timebonus);

        // The stored unlocked count is only ever raised, so replaying an earlier level leaves it
        // as it is.
        if(unlocklevel > PlayerPrefs.GetInt(gameEnum.LevelsUnlocked))
        {
            PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, unlocklevel);
        }
        CheckVehicleLocks();
        anim();

		if(PromiseAdsManager.Instance)
			PromiseAdsManager.Instance.ShowAd(GameState.LEVEL_COMPLETE);

    }
    void anim()
    {
        // MoveFrom starts each element at local x -15 and eases it back to its placed position.
        // The delays of .4, .6 and 1 bring the elements in one after another.
        iTween.MoveFrom(pagetitle, iTween.Hash("x", -15, "time", .5, "delay", .4, "islocal", true, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveFrom(homebtn, iTween.Hash("x", -15, "time", .5, "delay", .6, "islocal", true, "easeType", iTween.EaseType.easeOutQuint));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", -15, "time", .5, "delay", 1 , "islocal", true, "easeType", iTween.EaseType.easeOutQuint));
    }

    void Update()
    {
        float timer = 2f;
        timer -= Time.time;

        if (timer <= 0)
        {
            scoreDelay = true;
            timer = 2f;
        }
    }
    void showRating()
    {
        print("On ShowRating Fun");

        _totalSecs = Math.Abs(JControlledCar.timeseconds);
        print("time" + _totalSecs);

        // The tier comes from the absolute elapsed seconds, and the middle tier includes both 30
        // and 120. For example, 95 seconds gives Silver, with 200 points plus a 200 bonus.
        if (_totalSecs >= 30 && _totalSecs <= 120)
        {
            draw2Stars = true;
            levelscore = 200;
            timebonus = 200;
            medalname = "Silver";
        }
        else if (_totalSecs > 120)
        {
            draw3Stars = true;
            medalname = "Bronze";
            levelscore = 100;
            timebonus = 100;
        }
        else if (_totalSecs < 30)
        {
            print("GREAT.....SHOW 5 STARS");
            draw1Stars = true;
            medalname = "Gold";
            levelscore = 500;
            timebonus = 500;
        }

		float totalSeconds = JControlledCar.timeseconds;
		// This uses the raw, unsigned-off seconds value, so 95 is shown as "01:35".
		totalsecstr = string.Format("{0:00}:{1:00}", (int)(totalSeconds / 60), (int)(totalSeconds % 60));
		remaingtim = (_totalSecs).ToString ();

        yourtime.text = totalsecstr;
		targettime.text = remaingtim;
    }
    string timeconverting(float tottim)
    {
        print("=vachindi=" + tottim);
        tottim = 0;

        float secs = Math.Abs(tottim % 60);
        print(secs + ":::secssecs");
        float mins = Math.Abs(tottim / 60);
        print(mins + ":::MINNNN");

        string totaltimestr = string.Format("{0:00}:{1:00}", mins, secs);
        return totaltimestr;
    }
    void CheckVehicleLocks()
    {
        // The thresholds add up: an unlocklevel of 5 sets the flags for trucks 2 and 3. This code
        // sets flags and never clears them.
        if (unlocklevel >= 3)
        {
            PlayerPrefs.SetString(gameEnum.Truck2UnLocked, "true");

            print("Unlocked Level :" + unlocklevel);
            print("Car2 Unlocked");
        }
        if (unlocklevel >= 5)
        {
            PlayerPrefs.SetString(gameEnum.Truck3UnLocked, "true");

            print("Unlocked Level :" + unlocklevel);
            print("Car3 Unlocked");
        }
        if (unlocklevel >= 7)
        {
            PlayerPrefs.SetString(gameEnum.Truck4UnLocked, "true");

            print("Unlocked Level :" + unlocklevel);
            print("Car4 Unlocked");
        }
        if (unlocklevel >= 9)
        {
            PlayerPrefs.SetString(gameEnum.Truck5UnLocked, "true");

            print("Unlocked Level :" + unlocklevel);
            print("Car5 Unlocked");
        }
    }

}
