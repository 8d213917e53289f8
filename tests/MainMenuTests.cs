using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
	/// <summary>
	/// Four seconds let the start page leave and the level page arrive.
	/// </summary>
	static void OpenLevelPage()
	{
		Load("MainMenu", 2);
		Tap("play_Gui");
		Engine.Run(4);
	}

	/// <summary>
	/// Picks level 1 and waits until the vehicle page is in place.
	/// </summary>
	static void OpenVehiclePage()
	{
		OpenLevelPage();
		Tap("level_1_Gui");
		Engine.Run(4);
	}

	[Fact]
	public void Menu_opens_on_the_start_page_with_blinking_lights_and_level_locks()
	{
		Load("MainMenu", 2);
		Near(0.36f, X("play_Gui"));
		Near(0.12f, X("police_Title_Gui"));
		// GUI positions are in viewport units, so 1.5 is off screen.
		Assert.Equal(1.5f, Y("board_Gui"));
		Assert.Equal(868f, Gui("board_Gui").pixelInset.width);
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.False(Find("lock_1_Gui").activeSelf);
		for (int n = 2; n <= 10; n++)
			Assert.True(Find("lock_" + n + "_Gui").activeSelf);
		var seen = new HashSet<string>();
		// Over eight frames both lights must show, but never in the same frame.
		for (int i = 0; i < 8; i++)
		{
			Engine.Frame();
			bool red = Gui("redLight").enabled, blue = Gui("blueLight").enabled;
			Assert.False(red && blue);
			seen.Add(red ? "red" : blue ? "blue" : "none");
		}
		Assert.Equal(new HashSet<string> { "red", "blue" }, seen);
	}

	[Fact]
	public void Settings_slides_in_after_the_start_page_leaves_and_home_brings_it_back()
	{
		Load("MainMenu", 2);
		Tap("settings_Gui");
		Assert.False(MenuManager.blinking_Effect);
		// At 1.1 s the start page has left, but the settings title still waits off screen at 1.5.
		Engine.Run(1.1f);
		Near(1.5f, X("play_Gui"));
		Assert.Equal(1.5f, X("setting_Title_Gui"));
		Engine.Run(2);
		Near(0.41f, X("setting_Title_Gui"));
		Near(0.28f, Y("board_Gui"));
		Near(0.38f, X("sound_Gui"));
		Tap("home_Settings_Gui");
		Engine.Run(3);
		Near(0.36f, X("play_Gui"));
		Near(1.5f, Y("board_Gui"));
		Assert.True(MenuManager.blinking_Effect);
	}

	[Fact]
	public void Store_buttons_log_their_click_and_unlock_nothing()
	{
		Load("MainMenu", 2);
		Tap("store_Gui");
		Engine.Run(3);
		Near(0.44f, X("store_Title_Gui"));
		Near(0.38f, Y("buy_Cars_Gui"));
		Tap("buy_Cars_Gui");
		Tap("buy_All_Levels_Gui");
		Tap("moreGames_Store_Gui");
		Assert.Contains("Buy Button for Cars Clicked", Log);
		Assert.Contains("Buy Button for All Levels && Cars Clicked", Log);
		Assert.Contains("MoreGames in Store Page Clicked", Log);
		Assert.False(PlayerPrefs.HasKey("Truck2UnLocked"));
		Assert.Equal(1, PlayerPrefs.GetInt("LevelsUnlocked"));
		Tap("home_Store_Gui");
		Engine.Run(3);
		Near(0.36f, X("play_Gui"));
		Near(1.5f, X("store_Title_Gui"));
	}

	[Fact]
	public void An_unlocked_level_sets_its_time_and_opens_the_vehicle_page_on_truck_1()
	{
		OpenLevelPage();
		Near(0.22f, X("level_1_Gui"));
		Near(0.36f, X("Title_Lvl_Sel_Gui"));
		Tap("level_1_Gui");
		Assert.Equal(1, MenuManager.currentLevel);
		Assert.Equal(30, MenuManager.maxTime);
		Engine.Run(4);
		Near(-1.5f, X("level_1_Gui"));
		Near(0.35f, X("select_Truck_Title"));
		Assert.InRange((Find("camera1").transform.position - Find("cameraHighlighter1").transform.position).magnitude, 0, 1);
	}

	[Fact]
	public void Level_page_arrows_page_through_the_phases_and_hide_at_the_ends()
	{
		// Seven unlocked levels make level 7, on a later page, tappable.
		PlayerPrefs.SetInt("LevelsUnlocked", 7);
		OpenLevelPage();
		Assert.False(Find("prev_Lvl_Gui").activeSelf);
		// Three pages forward reach phase4, the last one, where the next arrow hides.
		for (int page = 1; page <= 3; page++)
		{
			Tap("next_Lvl_Gui");
			Engine.Run(1.5f);
			Near(0, X("phase" + (page + 1)));
		}
		Assert.Equal(3, MenuManager.level);
		Assert.False(Find("next_Lvl_Gui").activeSelf);
		Near(0.42f, X("level_10_Gui"));
		Tap("prev_Lvl_Gui");
		Engine.Run(1.5f);
		Near(0, X("phase3"));
		Assert.True(Find("next_Lvl_Gui").activeSelf);
		// A level on a later page sends the scroller back to page 0, and the arrows follow.
		Tap("level_7_Gui");
		Engine.Run(4);
		Tap("home_Truck_Gui");
		Engine.Run(4);
		Assert.Equal(0, MenuManager.level);
		Assert.False(Find("prev_Lvl_Gui").activeSelf);
		Near(0, X("phase1"));
		Tap("home_Lvl_Sel_Gui");
		Engine.Run(3);
		Assert.Equal(0, MenuManager.level);
		Near(0, X("phase1"));
		Near(0.36f, X("play_Gui"));
	}

	[Fact]
	public void A_locked_level_ignores_taps()
	{
		OpenLevelPage();
		Tap("level_2_Gui");
		Engine.Run(2);
		Assert.Equal(0, MenuManager.currentLevel);
		Assert.False(MenuManager.isLevelSelected);
		// A locked level stays in its place on the level page.
		Near(0.42f, X("level_2_Gui"));
	}

	[Fact]
	public void Vehicle_page_pages_through_trucks_and_an_unlocked_truck_loads_the_level()
	{
		// Truck 2 is unlocked by its key. Truck 3 still needs level 5, hence the Level5toUnlock
		// note.
		PlayerPrefs.SetInt("LevelsUnlocked", 4);
		PlayerPrefs.SetString("Truck2UnLocked", "true");
		OpenVehiclePage();
		Tap("next_Truck_Gui");
		Engine.Run(2);
		Assert.True(Find("spotlight2").activeSelf);
		Assert.False(Find("spotlight1").activeSelf);
		Assert.True(Find("car_2_features").activeSelf);
		Assert.False(Find("lock_2_Taxi_Gui").activeSelf);
		Tap("next_Truck_Gui");
		Engine.Run(3);
		Assert.True(Find("lock_3_Taxi_Gui").activeSelf);
		Assert.True(Find("Level5toUnlock").activeSelf);
		Tap("prev_Truck_Gui");
		Engine.Run(3);
		Assert.False(Find("lock_3_Taxi_Gui").activeSelf);
		Tap("next_Truck_Gui");
		// A quick next then prev must leave truck 3's spotlight and features off.
		Tap("prev_Truck_Gui");
		Engine.Run(2);
		Assert.False(Find("spotlight3").activeSelf);
		Assert.False(Find("car_3_features").activeSelf);
		// A tap at (640, 400) picks the truck on show.
		Engine.Tap(640, 400);
		Assert.Equal("truck2", MenuManager.selectedbike);
		Assert.Equal("level1", Loading1.levelName);
		Assert.Equal("level1", Application.loadedLevelName);
	}

	[Fact]
	public void A_locked_truck_opens_the_store()
	{
		OpenVehiclePage();
		Tap("next_Truck_Gui");
		Engine.Run(3);
		Assert.True(Find("lock_2_Taxi_Gui").activeSelf);
		Engine.Tap(640, 400);
		// A locked truck selects nothing and hands over to the store page.
		Assert.Null(MenuManager.selectedbike);
		Assert.False(Find("lock_2_Taxi_Gui").activeSelf);
		Engine.Run(3);
		Near(0.44f, X("store_Title_Gui"));
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void Home_on_the_vehicle_page_goes_back_to_the_level_page()
	{
		OpenVehiclePage();
		Tap("home_Truck_Gui");
		Engine.Run(4);
		Assert.False(MenuManager.isLevelSelected);
		Near(1.5f, X("select_Truck_Title"));
		Near(0.22f, X("level_1_Gui"));
	}

	[Fact]
	public void After_a_won_level_the_menu_opens_on_the_level_page()
	{
		Load("level1", 1);
		Engine.Collide(Find("truck"), Find("Destination"));
		Engine.Run(0.1f);
		Assert.Equal("levelcomplete", Application.loadedLevelName);
		// After a win, the level-select title is still off screen at 1.4 s and in place by 3.9 s.
		Load("MainMenu", 1.4f);
		Near(1.5f, X("Title_Lvl_Sel_Gui"));
		Engine.Run(2.5f);
		Near(0.36f, X("Title_Lvl_Sel_Gui"));
		Near(1.5f, X("play_Gui"));
		Tap("level_1_Gui");
		// Picking a level clears the won flag left by the last level.
		Assert.False(JControlledCar.levelcompletes);
		Assert.Equal(1, MenuManager.currentLevel);
	}

	[Fact]
	public void Sound_switch_turns_sound_off_and_on_and_keeps_the_choice()
	{
		Load("MainMenu", 2);
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal("onTexture", Gui("sound_Gui").texture.name);
		Tap("settings_Gui");
		Engine.Run(3);
		Tap("sound_Gui");
		Assert.Equal("Off", PlayerPrefs.GetString("Sound"));
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("OffTexture", Gui("sound_Gui").texture.name);
		Tap("sound_Gui");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1f, AudioListener.volume);
		Tap("sound_Gui");
		// Reloading the menu must restore the saved Off choice.
		Load("MainMenu");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("OffTexture", Gui("sound_Gui").texture.name);
	}
}
