/*
 * Builds each registered scene's objects in code and wires them into the scripts' public fields,
 * either by direct assignment or by reflection through Set. Register maps scene names to builder
 * methods. When a scene loads, the engine destroys the previous objects, runs that scene's
 * builder, and only then calls Awake, so every field must be filled inside the builder. Obj, Box,
 * Gui and MainCamera are the shared constructors that the builders combine. Page serves the
 * text-based pages, and FillGuiTextures covers any GUITexture fields a builder leaves empty.
 */
using System.Linq;
using UnityEngine;

/// <summary>
/// Unity's part: builds each scene's objects in code, as the scene files would hold them, and
/// fills every public field that a script uses. No game rule lives here.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Scene names are case-sensitive keys, so "levelcomplete" and "Levelcomplete" are two scenes
	/// with different builders; registering a name twice keeps the later builder.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("Loading1", Loading);
		// Scenes level1 to level10 share one builder, so every level has the same layout.
		for (int i = 1; i <= 10; i++)
			Engine.RegisterScene("level" + i, Level);
		Engine.RegisterScene("levelcomplete", LevelCompleteNew);
		// levelfail builds no objects, so no script runs in it.
		Engine.RegisterScene("levelfail", () => { });
		Engine.RegisterScene("Menu", Menu);
		Engine.RegisterScene("Settings", Settings);
		Engine.RegisterScene("Store_RS", Store);
		Engine.RegisterScene("Levelcomplete", LevelCompleteOld);
		Engine.RegisterScene("Garage", Garage);
	}

	/// <summary>
	/// The parent is set before localPosition, so the position is relative to the parent when there
	/// is one and a world position otherwise.
	/// </summary>
	static GameObject Obj(string name, Vector3 position, GameObject parent = null)
	{
		var o = new GameObject(name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.transform.localPosition = position;
		return o;
	}

	/// <summary>
	/// Every texture is 64 by 64 and carries only its name, which the listings print in place of
	/// pixels.
	/// </summary>
	static Texture2D Tex(string name) => new Texture2D(64, 64) { name = name };

	/// <summary>
	/// x and y become the object's position, which GUITexture reads as viewport fractions; width
	/// and height become the pixel inset at zero offset. Example at 1280x800: Gui("accel", 0.88,
	/// 0.05, 128, 128) covers x 1126.4 to 1254.4 and y 40 to 168. With the default zero size the
	/// texture has no area.
	/// </summary>
	static GUITexture Gui(string name, float x, float y, float width = 0, float height = 0)
	{
		var g = Obj(name, new Vector3(x, y, 0)).AddComponent<GUITexture>();
		g.texture = Tex(name);
		g.pixelInset = new Rect(0, 0, width, height);
		return g;
	}

	/// <summary>An older page: its camera, its script, and each named field a piece of 3D text.</summary>
	static T Page<T>(params (string field, float x, float y)[] items) where T : MonoBehaviour, new()
	{
		MainCamera(Vector3.zero);
		var script = Obj(typeof(T).Name, Vector3.zero).AddComponent<T>();
		foreach (var (field, x, y) in items)
		{
			// Each text is 10 units along z from the page camera at the origin, with x and y in
			// world units.
			var text = Obj(field, new Vector3(x, y, 10));
			var mesh = text.AddComponent<TextMesh>();
			mesh.text = field;
			// Each item name must match a public field of T; a TextMesh field gets the text
			// component, and any other field gets the GameObject.
			Set(script, field, typeof(T).GetField(field).FieldType == typeof(TextMesh) ? (object)mesh : text);
		}
		return script;
	}

	static GameObject Box(string name, Vector3 position, Vector3 size, GameObject parent = null)
	{
		var o = Obj(name, position, parent);
		// The collider is centred on the object and stays aligned with the world axes, which is
		// what Physics.Raycast tests against.
		o.AddComponent<BoxCollider>().size = size;
		return o;
	}

	/// <summary>
	/// Camera.main is the first active object tagged MainCamera that has an enabled camera, and
	/// each builder here makes at most one such camera.
	/// </summary>
	static Camera MainCamera(Vector3 position, string name = "camera")
	{
		var o = Obj(name, position);
		o.tag = "MainCamera";
		return o.AddComponent<Camera>();
	}

	/// <summary>
	/// Reflection lets loops fill numbered fields such as cameraHighlighter1 to 5. The field must
	/// be public and must accept the value, otherwise GetField returns null or SetValue throws.
	/// </summary>
	static void Set(object script, string field, object value) => script.GetType().GetField(field).SetValue(script, value);

	/// <summary>Each public GUITexture field still empty gets a texture object named after it.</summary>
	static void FillGuiTextures(MonoBehaviour script)
	{
		// Only fields that are still null get filled, so textures placed earlier keep their own
		// position and size; the ones filled here sit at viewport 0,0 with an empty inset.
		foreach (var f in script.GetType().GetFields().Where(f => f.FieldType == typeof(GUITexture) && f.GetValue(script) == null))
			f.SetValue(script, Gui(f.Name, 0, 0));
	}

	/// <summary>
	/// The ad manager sets its static Instance in Awake, which runs after the builder returns.
	/// </summary>
	static void Ads() => Obj("PromiseAdsManager", Vector3.zero).AddComponent<PromiseAdsManager>();

	static void Sound(GameObject button)
	{
		var sound = button.AddComponent<SoundOnOff>();
		sound.onTexture = Tex("onTexture");
		sound.OffTexture = Tex("OffTexture");
	}

	/// <summary>
	/// The menu's camera starts at cameraDefault; truck N stands where the camera looks from highlighter
	/// N, far enough from the others that only it is in view.
	/// </summary>
	static void MainMenu()
	{
		// cameraDefault is a separate marker that copies the camera's start (30,5,-30), so it
		// stays put when the camera moves.
		var camera = MainCamera(new Vector3(30, 5, -30), "camera1");
		var menu = Obj("MenuManager", Vector3.zero).AddComponent<MenuManager>();
		menu.camera1 = camera.gameObject;
		menu.cameraDefault = Obj("cameraDefault", camera.transform.position);
		for (int i = 1; i <= 5; i++)
		{
			// Truck i stands at x = 30*i, its highlighter 12 units in front and its spotlight 6
			// above; truck 3 is at (90,2,0) and its highlighter at (90,2,-12).
			Box("truck" + i, new Vector3(30 * i, 2, 0), new Vector3(6, 3, 6)).tag = "truck" + i;
			Set(menu, "cameraHighlighter" + i, Obj("cameraHighlighter" + i, new Vector3(30 * i, 2, -12)));
			Set(menu, "spotlight" + i, Obj("spotlight" + i, new Vector3(30 * i, 8, 0)));
		}
		// The array keeps the phase objects so the level buttons can be regrouped under them
		// below.
		var phases = new GameObject[4];
		for (int i = 0; i < 4; i++)
			Set(menu, "phase" + (i + 1), phases[i] = Obj("phase" + (i + 1), Vector3.zero));
		menu.loadingPhase = Obj("loadingPhase", Vector3.zero);
		FillGuiTextures(menu);
		// Only the lock of the truck in view is ever shown; the scene holds them hidden.
		foreach (var taxiLock in new[] { menu.lock_2_Taxi_Gui, menu.lock_3_Taxi_Gui, menu.lock_4_Taxi_Gui, menu.lock_5_Taxi_Gui })
			taxiLock.gameObject.SetActive(false);
		for (int n = 1; n <= 10; n++)
		{
			// Levels go in threes: (n-1)/3 is 0 for levels 1 to 3, 1 for 4 to 6, 2 for 7 to 9 and
			// 3 for level 10, and Min keeps the index on the last phase.
			GameObject phase = phases[System.Math.Min((n - 1) / 3, 3)];
			foreach (var name in new[] { "level_" + n + "_Gui", "lock_" + n + "_Gui" })
				((GUITexture)menu.GetType().GetField(name).GetValue(menu)).transform.parent = phase.transform;
		}
		foreach (var level in new[] { 3, 5, 7, 9 })
			Obj("Level" + level + "toUnlock", new Vector3(0.42f, 0.3f, 5)).AddComponent<GUIText>().text = "Level" + level + "toUnlock";
		var sounds = Obj("MenuSound", Vector3.zero).AddComponent<MenuSound>();
		sounds.Sound_Button = Obj("Sound_Button", Vector3.zero);
		sounds.Sound_Button.AddComponent<AudioSource>();
		// sound_Gui exists only after FillGuiTextures, so this call must come after it.
		Sound(menu.sound_Gui.gameObject);
	}

	static void Loading()
	{
		// Loading1 requests its static levelName in Start, and the engine loads that level at the
		// end of the frame.
		Obj("Loading1", Vector3.zero).AddComponent<Loading1>();
		var image = Gui("Image", 0, 0, 640, 400);
		image.gameObject.AddComponent<FullScreen>().Image = image;
	}

	/// <summary>The truck stands on the ground facing +z, the obstacle and the destination ahead of it.</summary>
	static void Level()
	{
		// The ground's top is at y = 0 (centre -0.5, height 1), so the truck box, centred at y = 1
		// with height 1.5, starts 0.25 above it.
		Box("ground", new Vector3(0, -0.5f, 0), new Vector3(400, 1, 400));
		var truck = Box("truck", new Vector3(0, 1, 0), new Vector3(2.5f, 1.5f, 5));
		// Rigidbody.AddForce divides by this mass, so a force changes velocity by force times
		// deltaTime over 1000.
		truck.AddComponent<Rigidbody>().mass = 1000;
		Gui("pause", 0.9f, 0.85f, 64, 64);
		Gui("pausescreen", 0.25f, 0.25f, 640, 400);
		var car = truck.AddComponent<JControlledCar>();
		car.gearratio = new[] { 4f, 3f, 2f, 1.5f, 1f };
		car.com = Obj("com", Vector3.zero, truck).transform;
		car.camsymbol = Tex("camsymbol");
		car.pauseStyle = new GUIStyle();
		// Wheels sit at x = -1 or 1 and z = 2 or -2 relative to the truck, with the fronts at +z.
		// Each name picks both the car field and the visual wheel's name, as in frontleft and
		// frontleftwheel.
		foreach (var (name, x, z) in new[] { ("frontleft", -1, 2), ("frontright", 1, 2), ("rearleft", -1, -2), ("rearright", 1, -2) })
		{
			var wheel = Obj(name, new Vector3(x, -0.3f, z), truck).AddComponent<WheelCollider>();
			wheel.suspensionDistance = 0.3f;
			Set(car, name, wheel);
			// The visual wheel is a separate, unparented object at the collider's world position,
			// linked to it through corresponding.
			Obj(name + "wheel", wheel.transform.position).AddComponent<wheelalign>().corresponding = wheel;
		}
		Obj("Driverpositionnew", new Vector3(-0.5f, 1, 1), truck);
		var pedals = Obj("multitouch", Vector3.zero).AddComponent<multitouch>();
		pedals.accel = Gui("accel", 0.88f, 0.05f, 128, 128);
		pedals.brake = Gui("brake", 0.75f, 0.05f, 128, 128);
		pedals.gear = Gui("gear", 0.62f, 0.05f, 128, 128);
		// The steering wheel's local x and y are its centre in GUI pixels (origin top left).
		Obj("steering", new Vector3(160, 620, 0)).AddComponent<steering>().texture = Tex("steering_wheel");
		// The obstacle at z = 30 and the destination at z = 100 lie straight ahead of the truck;
		// both are boxes, so raycasts can find them.
		Box("obstacle", new Vector3(0, 1, 30), new Vector3(4, 2, 1));
		Box("Destination", new Vector3(0, 1, 100), new Vector3(10, 4, 2));
		var camera = MainCamera(new Vector3(0, 5, -12));
		// camera2 is parented to the truck at local (0,3,-8), so it moves with the truck.
		camera.gameObject.AddComponent<CameraLookAt>().camera2 = Obj("camera2", new Vector3(0, 3, -8), truck);
		var panel = Obj("ArrowPanelAnimation", new Vector3(0, 3, 50));
		// The Renderer gives the panel one material, whose texture offset Show prints.
		panel.AddComponent<Renderer>();
		panel.AddComponent<ArrowPanelAnimation>();
	}

	/// <summary>
	/// This page has no next button; the older Levelcomplete page below has one.
	/// </summary>
	static void LevelCompleteNew()
	{
		Page<LevelComplete_New>(("pagetitle", 0, 3), ("homebtn", -2, -2), ("moregamesbtn", 2, -2), ("targettime", 1, 0), ("yourtime", 1, 1));
		Ads();
	}

	static void LevelCompleteOld()
	{
		Page<Levelcomplete>(("pagetitle", 0, 3), ("homebtn", -3, -2), ("nextbtn", 0, -2), ("moregamesbtn", 3, -2), ("targettime", 1, 0), ("yourtime", 1, 1));
		Ads();
	}

	static void Menu()
	{
		// The field names, storetn included, must match Menu's public fields exactly.
		Page<Menu>(("pagetitle", 0, 3), ("playbtn", 0, 1.5f), ("storetn", 0, 0.5f), ("settingsbtn", 0, -0.5f), ("moregamesbtn", 0, -1.5f));
		Ads();
	}

	static void Settings()
	{
		var settings = Page<Settings>(("pagetitle", 0, 3), ("homebtn", -3, -2), ("moregamesbtn", 3, -2));
		// soundbtn is a screen texture rather than a page text, so it is built here and its
		// GameObject stored.
		settings.soundbtn = Gui("soundbtn", 0.42f, 0.4f, 128, 96).gameObject;
		Sound(settings.soundbtn);
	}

	static void Store() => Page<Store_RS>(("pagetitle", 0, 3), ("noads", -3, 1), ("unlockcars", 0, 1), ("unlock2", 3, 1), ("homebtn", -3, -2), ("moregamesbtn", 3, -2));

	/// <summary>Five trucks in a row before the garage camera; each lock overlay sits on its truck.</summary>
	static void Garage()
	{
		var camera = MainCamera(new Vector3(0, 2, -15));
		var garage = Obj("selectedBikeData", Vector3.zero).AddComponent<selectedBikeData>();
		garage.thiscam = camera;
		for (int i = 1; i <= 5; i++)
		{
			// Trucks stand at x = -10, -5, 0, 5 and 10.
			var truck = Box("truck" + i, new Vector3(5 * i - 15, 2, 0), new Vector3(3, 3, 3));
			// Truck 1 gets no lock, so only fields l2 to l5 are set.
			if (i < 2)
				continue;
			// The truck's centre is projected through the garage camera and divided by the screen
			// size to get viewport values, then shifted left by 0.02. At 1280x800 with the camera
			// unrotated, truck 3 at (0,2,0) projects to (640,400), which gives viewport
			// (0.48,0.5). The screen size at build time is used.
			Vector3 p = camera.WorldToScreenPoint(truck.transform.position);
			Set(garage, "l" + i, Gui("l" + i, p.x / Screen.width - 0.02f, p.y / Screen.height, 48, 64).gameObject);
		}
	}
}
