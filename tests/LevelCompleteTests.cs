using UnityEngine;
using Xunit;

public class LevelCompleteTests : Play
{
	static string Text(string name) => Find(name).GetComponent<TextMesh>().text;

	[Fact]
	public void New_screen_grades_saves_unlocks_and_slides_in()
	{
		JControlledCar.currentlevel = 2;
		JControlledCar.timeseconds = 25;
		// Level 2 in 25 seconds is under 30 seconds and earns 1000, LevelsUnlocked becomes 3, and
		// only truck 2 unlocks.
		Load("levelcomplete");
		Assert.Equal(1000, PlayerPrefs.GetInt("Score"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("true", PlayerPrefs.GetString("Truck2UnLocked"));
		Assert.False(PlayerPrefs.HasKey("Truck3UnLocked"));
		Assert.Equal("00:25", Text("yourtime"));
		Assert.Equal("25", Text("targettime"));
		Assert.Contains("Ad requested: LEVEL_COMPLETE", Log);
		Assert.True(LevelComplete_New.nextLevel);
		// Buttons wait off screen at x = -15 and are in place within 1.6 seconds.
		Near(-15, X("moregamesbtn"));
		Engine.Run(1.6f);
		Near(0, X("pagetitle"));
		Near(2, X("moregamesbtn"));
	}

	[Fact]
	public void Medals_follow_the_time_and_30_to_120_seconds_earn_silver()
	{
		JControlledCar.currentlevel = 1;
		// Edges of each band: 29.9 s earns 1000, 30 s to 120 s inclusive earn 400, and 121 s earns
		// 200. Score accumulates, so each case is measured as a difference.
		foreach (var (seconds, added) in new[] { (29.9f, 1000), (30f, 400), (45f, 400), (120f, 400), (121f, 200) })
		{
			int before = PlayerPrefs.GetInt("Score");
			JControlledCar.timeseconds = seconds;
			Load("levelcomplete");
			Assert.Equal(added, PlayerPrefs.GetInt("Score") - before);
		}
	}

	[Fact]
	public void Replaying_an_earlier_level_never_lowers_the_unlocked_levels()
	{
		PlayerPrefs.SetInt("LevelsUnlocked", 6);
		JControlledCar.currentlevel = 2;
		Load("levelcomplete");
		Assert.Equal(6, PlayerPrefs.GetInt("LevelsUnlocked"));
		// The older screen must also keep the higher stored value.
		Load("Levelcomplete");
		Assert.Equal(6, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Fact]
	public void Older_screen_grades_saves_unlocks_and_clears_levelcompletes()
	{
		JControlledCar.currentlevel = 4;
		// 95 seconds falls in the silver band (400) and shows as 01:35. Level 4 unlocks level 5
		// and truck 3 but not truck 4.
		JControlledCar.timeseconds = 95;
		JControlledCar.levelcompletes = true;
		Load("Levelcomplete");
		Assert.Equal(400, PlayerPrefs.GetInt("Score"));
		Assert.Equal(5, PlayerPrefs.GetInt("LevelsUnlocked"));
		Assert.Equal("true", PlayerPrefs.GetString("Truck3UnLocked"));
		Assert.False(PlayerPrefs.HasKey("Truck4UnLocked"));
		Assert.Equal("01:35", Text("yourtime"));
		Assert.False(JControlledCar.levelcompletes);
		Assert.Contains("Ad requested: LEVEL_COMPLETE", Log);
		Near(-15, X("nextbtn"));
		Engine.Run(1.6f);
		Near(0, X("nextbtn"));
	}
}
