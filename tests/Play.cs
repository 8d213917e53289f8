/*
 * Base for scene tests: the static constructor registers scenes once and copies engine log lines
 * into the shared Log, and each test's constructor resets the engine and the game's statics.
 * Helpers then load and run a scene, find objects by name, and tap or hold touches at their screen
 * centre. Parallel tests are disabled because this state is process-wide.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Builds scenes with the example's own scene code and plays them as a player would.</summary>
public abstract class Play
{
	protected static readonly List<string> Log = new List<string>();

	static Play()
	{
		Scenes.Register();
		// Log.Clear in the constructor keeps each test's messages separate.
		Engine.Logged += Log.Add;
	}

	/// <summary>The stand-in and every static the tests rely on start afresh.</summary>
	protected Play()
	{
		Engine.Reset();
		Log.Clear();
		MenuManager.level = 0;
		MenuManager.levelPos = false;
		MenuManager.disableClick = false;
		MenuManager.blinking_Effect = false;
		MenuManager.isLevelSelected = false;
		MenuManager.currentLevel = 0;
		MenuManager.maxTime = 0;
		MenuManager.selectedbike = null;
		JControlledCar.started = JControlledCar.carhit = JControlledCar.levelcompletes = false;
		JControlledCar.timeseconds = 0;
		JControlledCar.currentlevel = 0;
		JControlledCar.camview = 1;
		LevelComplete_New.nextLevel = false;
		LevelComplete_New.levelscore = Levelcomplete.levelscore = 0;
		multitouch.accelG = multitouch.deAccelG = multitouch.gearG = false;
		steering.angle = 0;
		Loading1.levelName = null;
		selectedBikeData.selectedbike = null;
	}

	protected static void Load(string scene, float seconds = 1 / 60f)
	{
		Engine.Load(scene);
		// The default runs one 1/60 s frame, so a scene's start-up code runs before any assertion.
		Engine.Run(seconds);
	}

	/// <summary>
	/// First throws when no object has the name, failing the test.
	/// </summary>
	protected static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);
	protected static GUITexture Gui(string name) => Find(name).guiTexture;
	protected static float X(string name) => Find(name).transform.position.x;
	protected static float Y(string name) => Find(name).transform.position.y;

	/// <summary>A tap at the centre of what the player sees of the object.</summary>
	protected static void Tap(string name)
	{
		Vector2? p = Session.ScreenPoint(Find(name));
		Assert.True(p.HasValue, name + " is not on screen");
		Engine.Tap(p.Value.x, p.Value.y);
	}

	protected static int Press(string name)
	{
		// Unlike Tap, this does not check for an off-screen object. The touch stays down, and the
		// caller keeps the finger id.
		Vector2 p = Session.ScreenPoint(Find(name)).Value;
		int finger = Engine.BeginTouch(p.x, p.y);
		Engine.Frame();
		return finger;
	}

	/// <summary>
	/// With the default tolerance, Near(1, 1.005f) passes and Near(1, 1.02f) fails.
	/// </summary>
	protected static void Near(float expected, float actual, float tolerance = 0.01f) =>
		Assert.InRange(actual, expected - tolerance, expected + tolerance);
}
