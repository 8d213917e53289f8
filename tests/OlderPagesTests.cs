using UnityEngine;
using Xunit;

public class OlderPagesTests : Play
{
	[Fact]
	public void Menu_items_cascade_in_and_the_menu_ad_is_asked_for()
	{
		Load("Menu");
		Assert.Contains("Ad requested: MENU", Log);
		// Items cascade: the title is in place by 0.95 s while the more-games button still waits
		// at -15.
		Engine.Run(0.95f);
		Near(0, X("pagetitle"));
		Near(-15, X("moregamesbtn"));
		Engine.Run(1);
		Near(0, X("moregamesbtn"));
	}

	[Fact]
	public void Settings_items_slide_in_and_the_sound_button_switches_sound()
	{
		Load("Settings", 1.6f);
		Near(3, X("moregamesbtn"));
		Near(0.42f, X("soundbtn"));
		Tap("soundbtn");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void Store_unlocks_trucks_and_then_all_levels()
	{
		Load("Store_RS", 2);
		Near(3, X("moregamesbtn"));
		// Unlocking trucks alone leaves LevelsUnlocked unset. The combined purchase sets it to 10,
		// which opens every lock on the menu.
		Find("Store_RS").SendMessage("unlockcarsFun");
		Assert.Equal("true", PlayerPrefs.GetString("Truck5UnLocked"));
		Assert.False(PlayerPrefs.HasKey("LevelsUnlocked"));
		Find("Store_RS").SendMessage("unlockcarsNlevesFun");
		Assert.Equal(10, PlayerPrefs.GetInt("LevelsUnlocked"));
		Load("MainMenu");
		for (int n = 1; n <= 10; n++)
			Assert.False(Find("lock_" + n + "_Gui").activeSelf);
	}

	[Fact]
	public void Garage_unlocks_by_progress_ignores_locked_trucks_and_loads_the_chosen_level()
	{
		// With 6 levels unlocked, trucks up to 4 unlock and truck 5 stays locked. Tapping truck5
		// then must not leave the garage.
		PlayerPrefs.SetInt("LevelsUnlocked", 6);
		MenuManager.currentLevel = 6;
		Load("Garage");
		Assert.Equal("true", PlayerPrefs.GetString("Truck4UnLocked"));
		Assert.False(PlayerPrefs.HasKey("Truck5UnLocked"));
		Assert.False(Find("l3").activeSelf);
		Assert.True(Find("l5").activeSelf);
		Tap("truck5");
		Assert.Equal("Garage", Application.loadedLevelName);
		// Sharing unlocks truck 2.
		Find("selectedBikeData").SendMessage("shareUnlockFun");
		Assert.Equal("true", PlayerPrefs.GetString("Truck2UnLocked"));
		Assert.False(Find("l2").activeSelf);
		Tap("truck4");
		Assert.Equal("truck4", selectedBikeData.selectedbike);
		Assert.Equal("level6", Loading1.levelName);
		Assert.Equal("level6", Application.loadedLevelName);
	}
}
