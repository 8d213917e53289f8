/*
 * Slides the settings page's title and three buttons in from local x -15 when the scene starts.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public GameObject pagetitle, homebtn, moregamesbtn,soundbtn;
	// Use this for initialization
	void Start () {
		anim();
	}
	void anim()
	{
		// MoveFrom places each object at -15 and eases it back to its position; delays of 0.4 to 1
		// second bring them in one after another.
		iTween.MoveFrom(pagetitle, iTween.Hash("x",-15,"time",0.5,"delay",0.4, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(homebtn, iTween.Hash("x",-15,"time",0.5,"delay",0.6, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(soundbtn, iTween.Hash("x",-15,"time",0.5,"delay",0.8, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(moregamesbtn, iTween.Hash("x",-15,"time",0.5,"delay",1, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
	}
}
