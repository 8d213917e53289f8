/*
 * Animates the store page's title and buttons into place at start and offers two handlers that
 * write unlock flags to PlayerPrefs. Start also keeps this instance in the static obj field, so it
 * is set only after this object's Start has run.
 */
using UnityEngine;

public class Store_RS : MonoBehaviour {
	public GameObject pagetitle, homebtn, moregamesbtn, noads, unlockcars, unlock2;
	public static Store_RS obj;
	// Use this for initialization
	void Start ()
	{
		obj = this;
		anim();
	}
	void anim()
	{
		// Delays step by 0.2 seconds from 0.4 to 1.4, so the six objects arrive in turn, each over
		// half a second.
		iTween.MoveFrom(pagetitle, iTween.Hash("x",-15,"time",0.5,"delay",0.4, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(noads, iTween.Hash("x",-15,"time",0.5,"delay",0.6, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(unlockcars, iTween.Hash("x",-15,"time",0.5,"delay",0.8, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(unlock2, iTween.Hash("x",-15,"time",0.5,"delay",1, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(homebtn, iTween.Hash("x",-15,"time",0.5,"delay",1.2, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
		iTween.MoveFrom(moregamesbtn, iTween.Hash("x",-15,"time",0.5,"delay",1.4, "islocal",true,"easeType",iTween.EaseType.easeOutQuint));
	}
	/// <summary>
	/// Marks trucks 2 to 5 as unlocked by storing the string "true" under each key, leaving the
	/// level count unchanged.
	/// </summary>
	public void unlockcarsFun()
	{
		PlayerPrefs.SetString (gameEnum.Truck2UnLocked, "true");
		PlayerPrefs.SetString (gameEnum.Truck3UnLocked, "true");
		PlayerPrefs.SetString (gameEnum.Truck4UnLocked, "true");
		PlayerPrefs.SetString (gameEnum.Truck5UnLocked, "true");
	}
	/// <summary>
	/// Does what unlockcarsFun does and also sets the unlocked level count to 10.
	/// </summary>
	public void unlockcarsNlevesFun()
	{
		// The level count is saved as an int, as every reader uses GetInt.
		PlayerPrefs.SetInt (gameEnum.LevelsUnlocked, 10);
		PlayerPrefs.SetString (gameEnum.Truck2UnLocked, "true");
		PlayerPrefs.SetString (gameEnum.Truck3UnLocked, "true");
		PlayerPrefs.SetString (gameEnum.Truck4UnLocked, "true");
		PlayerPrefs.SetString (gameEnum.Truck5UnLocked, "true");
	}
}
