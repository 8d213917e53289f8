// Stand-in of the ad service (not the real one): it logs each request and shows no ad.
using UnityEngine;

public enum GameState { MENU, LEVEL_COMPLETE }

public class PromiseAdsManager : MonoBehaviour
{
	public static PromiseAdsManager Instance;

	void Awake()
	{
		Instance = this;
	}

	public void ShowAd(GameState state)
	{
		Debug.Log("Ad requested: " + state);
	}
}
