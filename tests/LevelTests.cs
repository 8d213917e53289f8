using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : Play
{
	static WheelCollider Wheel(string name) => Find(name).GetComponent<WheelCollider>();

	[Fact]
	public void Loading_loads_the_chosen_level_and_stretches_its_image_over_the_screen()
	{
		Engine.SetScreen(1024, 768);
		Loading1.levelName = "level4";
		Engine.Load("Loading1");
		GUITexture image = Gui("Image");
		Engine.Frame();
		Assert.Equal("level4", Application.loadedLevelName);
		Assert.Equal(new Rect(0, 0, 1024, 768), image.pixelInset);
	}

	[Fact]
	public void Pedals_gear_and_axis_drive_the_wheels()
	{
		Load("level3", 0.1f);
		Assert.Equal(3, JControlledCar.currentlevel);
		Rigidbody body = Find("truck").rigidbody;
		int accel = Press("accel");
		Engine.Frame();
		// 250 split across four wheels, times the 0.25 pedal factor. The rear wheels get half of
		// that.
		Assert.Equal(250f / 4 * 0.25f, Wheel("frontleft").motorTorque);
		Assert.Equal(250f / 4 * 0.25f / 2, Wheel("rearright").motorTorque);
		int brake = Press("brake");
		Engine.Frame();
		Assert.Equal(2f, body.drag);
		Engine.EndTouch(accel);
		Engine.EndTouch(brake);
		Engine.Frame();
		// With both pedals released the body is held still and drag goes back to 0.
		body.velocity = new Vector3(0, 0, 5);
		Engine.Frame();
		Assert.Equal(0f, body.velocity.magnitude);
		Assert.Equal(0f, body.drag);
		Engine.SetAxis("Horizontal", 0.5f);
		Engine.Frame();
		// The 0.5 axis gives 15 degrees, added to the on-screen wheel's angle.
		Assert.Equal(15f + steering.angle, Wheel("frontleft").steerAngle);
		Assert.Equal(15f + steering.angle, Wheel("frontright").steerAngle);
		Tap("gear");
		Assert.True(multitouch.gearG);
		Press("accel");
		Engine.Frame();
		// In reverse gear the pedal factor is -0.1, so the torque turns negative.
		Near(250f / 4 * -0.1f, Wheel("frontright").motorTorque, 0.001f);
		Near(250f / 4 * -0.1f / 2, Wheel("rearleft").motorTorque, 0.001f);
	}

	[Fact]
	public void Gears_shift_down_above_maxengrpm_and_up_below_minengrpm()
	{
		Load("level1", 0.1f);
		var car = Find("truck").GetComponent<JControlledCar>();
		Wheel("frontleft").rpm = Wheel("frontright").rpm = 1000;
		Engine.Frame();
		Assert.Equal(2, car.currentgear);
		Wheel("frontleft").rpm = Wheel("frontright").rpm = 300;
		Engine.Frame();
		Assert.Equal(0, car.currentgear);
	}

	[Fact]
	public void Steering_wheel_turns_with_the_drag_and_springs_back_on_release()
	{
		Load("level1", 0.1f);
		// Dragging from (200, 180) to (160, 140) turns the on-screen wheel 90 degrees.
		int finger = Engine.BeginTouch(200, 180);
		Engine.Frame();
		Engine.MoveTouch(finger, 160, 140);
		Engine.Frame();
		Near(90, steering.angle);
		Assert.Contains(Engine.Drawn, d => d.StartsWith("texture steering_wheel (96, 556, 128, 128)") && d.EndsWith("rotated 90 degrees"));
		// The wheel colliders take up the new angle one frame later.
		Engine.Frame();
		Near(90, Wheel("frontright").steerAngle);
		Engine.EndTouch(finger);
		Engine.Frame();
		// One frame after release the angle reads 0.1.
		Assert.Equal(0.1f, steering.angle);
	}

	[Fact]
	public void Pause_icon_shows_the_pause_screen_and_stops_time_and_the_clock()
	{
		Load("level1", 0.5f);
		Assert.False(Find("pausescreen").activeSelf);
		Tap("pause");
		Assert.True(Find("pausescreen").activeSelf);
		Assert.Equal(0f, Time.timeScale);
		float paused = JControlledCar.timeseconds;
		// With timeScale at 0 the level clock must not advance over two seconds.
		Engine.Run(2);
		Assert.Equal(paused, JControlledCar.timeseconds);
	}

	[Fact]
	public void Camera_button_cycles_the_view()
	{
		Load("level1", 0.1f);
		foreach (int view in new[] { 2, 3, 1 })
		{
			// The camera button sits at (160, 700). Views go 1 → 2 → 3 → 1.
			Engine.Tap(160, 700);
			Assert.Equal(view, JControlledCar.camview);
		}
		Assert.Contains(Engine.Drawn, d => d.StartsWith("label \"1\""));
	}

	[Fact]
	public void Hitting_the_obstacle_fails_the_level()
	{
		// A failed level must leave unlocked progress at 3.
		PlayerPrefs.SetInt("LevelsUnlocked", 3);
		Load("level1", 1);
		Engine.Collide(Find("truck"), Find("obstacle"));
		Assert.True(JControlledCar.carhit);
		Engine.Frame();
		Assert.Equal("levelfail", Application.loadedLevelName);
		Assert.False(JControlledCar.levelcompletes);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelsUnlocked"));
	}

	[Fact]
	public void Reaching_the_destination_wins_with_the_level_time()
	{
		Load("level1", 5);
		Engine.Collide(Find("truck"), Find("Destination"));
		Engine.Frame();
		Assert.Equal("levelcomplete", Application.loadedLevelName);
		Assert.True(JControlledCar.levelcompletes);
		// The tolerance allows for frame steps around the 5 seconds.
		Near(5, JControlledCar.timeseconds, 0.05f);
	}

	[Fact]
	public void Wheels_sit_on_the_ground_spin_and_steer()
	{
		Load("level1", 0.1f);
		Transform wheel = Find("frontleftwheel").transform;
		Near(0.5f, wheel.position.y);
		Engine.SetAxis("Horizontal", 0.5f);
		foreach (var w in Engine.Objects.SelectMany(o => o.GetComponents<WheelCollider>()))
			w.rpm = 15;
		Engine.Run(1);
		Vector3 expected = Quaternion.Euler(90, 15, 0) * Vector3.forward, actual = wheel.rotation * Vector3.forward;
		Assert.InRange((expected - actual).magnitude, 0, 0.01f);
		// Without ground under it, the wheel hangs 0.1 lower, at 0.4.
		Find("ground").SetActive(false);
		Engine.Frame();
		Near(0.4f, wheel.position.y);
	}

	[Fact]
	public void Arrow_panel_scrolls_on_x_and_front_panels_on_y_reversed_by_backward()
	{
		Load("level1", 3);
		GameObject panel = Find("ArrowPanelAnimation");
		Material material = panel.renderer.material;
		// The x offset tracks Time.time. Once front is on, backward flips the sign of the y
		// offset.
		Near(Time.time, material.mainTextureOffset.x);
		Assert.Equal(0f, material.mainTextureOffset.y);
		var animation = panel.GetComponent<ArrowPanelAnimation>();
		animation.front = animation.backward = true;
		Engine.Frame();
		Near(-Time.time, material.mainTextureOffset.y);
	}

	[Fact]
	public void Chase_camera_eases_toward_camera2()
	{
		Load("level1");
		Transform camera = Find("camera").transform;
		Vector3 target = Find("camera2").transform.position;
		float gap = (camera.position - target).magnitude;
		Engine.Run(1);
		// Each 60 Hz frame closes 1/60 of the gap, so after one second (59/60)^60 ≈ 0.365 of it
		// remains.
		Near(gap * (float)Math.Pow(59 / 60.0, 60), (camera.position - target).magnitude, 0.05f);
	}
}
