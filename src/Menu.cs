/*
 * Slides the main menu's title and buttons into place, and requests a menu ad when an ad manager
 * instance exists.
 */
using UnityEngine;


public class Menu : MonoBehaviour {

		public static string selectedbike;
	public GameObject pagetitle,playbtn,moregamesbtn,settingsbtn,storetn;
	public static int maxTime = 0;
	/// <summary>
	/// Ten values, static so they can be read without a Menu instance; an index past the tenth
	/// entry throws.
	/// </summary>
	public static int[] maxTimeArray = new int[]{30,50,60,70,90,100,110,110,120,120};
	
void Start () {
		
        anim();
		
		//calling Ads
		if (PromiseAdsManager.Instance) {
			PromiseAdsManager.Instance.ShowAd(GameState.MENU);
		}
	}
    /// <summary>
    /// Delays rise by 0.2 s from 0.4 s, so the five elements slide in from local x = -15 one after
    /// another, each taking half a second.
    /// </summary>
    void anim() {
        iTween.MoveFrom(pagetitle, iTween.Hash("x", -15,"time",0.5,"delay",0.4,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
        iTween.MoveFrom(playbtn, iTween.Hash("x", -15,"time",0.5,"delay",0.6,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
        iTween.MoveFrom(storetn, iTween.Hash("x", -15,"time",0.5,"delay",0.8,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
        iTween.MoveFrom(settingsbtn, iTween.Hash("x", -15,"time",0.5,"delay",1,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
        iTween.MoveFrom(moregamesbtn, iTween.Hash("x", -15,"time",0.5,"delay",1.2,"islocal",true,"easeType",iTween.EaseType.easeOutQuint));
    }
	
}
