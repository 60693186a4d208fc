/*
 * Assembles the GAME scene's select screen, mode scripts, pause, camera views and drive controls
 * in Host, then checks how they hand off to one another. It covers which truck and panel the saved
 * choices show, how Select gives control and the camera to that truck, how wheels get torque and
 * steering, and how pause, cab views and the orbit camera respond. Left writes the statics a menu
 * run would leave; Build then creates the objects and runs one frame so the scripts start from
 * those statics; Drive taps a welcome panel and then Select. Tick advances to the frame just past
 * a multiple of n, for scripts that act only on those frames.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GameSceneTests
{
	/// <summary>
	/// Filled by Build and read by the tests and helpers below.
	/// </summary>
	CarChange select; CamManager cams; SCRIPT_CONTROL modes; PAUSE pause; SmenaKamera views; GEAR gear; PRIVOD privod; Camera main;

	public GameSceneTests() { Host.Reset(); Host.Open("GAME"); }

	// The statics the menu leaves for a mode, all others zeroed; the game's own statics at rest.
	static void Left(string mode, int car = 0, int race = 0)
	{
		Menu.FREERIDE_MODE = mode == "free" ? 1 : 0;
		Menu.SEARCH_MODE = mode == "search" ? 1 : 0;
		Menu.ORIENT_MODE = mode == "orient" ? 1 : 0;
		DOSTAVKA_MODE.DOSTAVKA_MODES = mode == "delivery" ? 1 : 0;
		PARKOVKA_MODE.PARKOVKA_MODES = mode == "parking" ? 1 : 0;
		// Parking always draws spot 2 here; any other mode leaves the draw at 0.
		Menu.RAND_PARKING = mode == "parking" ? 2 : 0;
		// A race number above zero turns on the first career mode; the other two career modes are
		// always zeroed.
		Career.CARRER_MODE = race > 0 ? 1 : 0; Career.CARRER_RACE = race;
		Career2.CARRER_MODE = Career3.CARRER_MODE = 0;
		Menu.LOCATION_URAL_SELECT = 1; Menu.LOCATION_SYBERIA_SELECT = Menu.LOCATION_KAMCHATKA_SELECT = 0;
		DOSTAVKA_MODE.CH = DOSTAVKA_MODE.TIME_OUT = ORIENTATION.CH = ORIENTATION.TIME_OUT = CARRER_MODE.TIME_OUT = 0;
		Parkovka.PARK_FAILED = park_check.FINISH_PARK = CheckFinish.FINISH_LINE = 0;
		// The run-ending and result flags are cleared so no screen from an earlier run blocks
		// pause, views or control.
		waterline.SHOW_WATER_LEVEl = proverkaGRUZ.LOST = DAMAGE.DAMAGES1 = Checkpoint.OP = Checkpoint.SOBR = 0;
		PAUSE.PAUSES = PAUSE.radio_control = PRIVOD.PRIVOD_SELECT = CarControllerV2.useDifferantial2 = false;
		SmenaKamera.VIEW = 1;
		PlayerPrefs.SetInt("SELECT_CAR", car);
	}

	// The game scene: the main camera carries CarChange, CamManager (off until Select), SmoothFollow
	// and look; every truck is tagged Player with a Rigidbody, four wheels and CarControllerV2.
	void Build()
	{
		GameObject cam = new GameObject("Main Camera"); cam.tag = "MainCamera";
		main = cam.AddComponent<Camera>(); cam.AddComponent<GUILayer>(); cam.AddComponent<AudioSource>();
		// PCScript0 points back at the CarChange itself.
		select = cam.AddComponent<CarChange>(); select.PCScript0 = select; select.camera1 = main;
		cams = cam.AddComponent<CamManager>(); cams.enabled = false;
		cam.AddComponent<SmoothFollow>(); cam.AddComponent<look>();
		Host.Fill(select); Host.Fill(cams);
		// The pattern takes fields that start with CAR or end with _CAR, such as CAR4,
		// CAR_DOSTAVKA, CAR2_PARKOVKA and RACE5_CAR; every truck it matches gets the Player tag, a
		// Rigidbody and a filled CarControllerV2.
		foreach (var f in typeof(CarChange).GetFields().Where(f => f.FieldType == typeof(GameObject) && Regex.IsMatch(f.Name, "^CAR|_CAR$")))
		{
			GameObject truck = (GameObject)f.GetValue(select);
			truck.tag = "Player"; truck.AddComponent<Rigidbody>();
			Host.Fill(truck.AddComponent<CarControllerV2>());
		}
		// Only fields starting with VODILA are hidden; OUT_VODILA fields keep whatever Host.Fill
		// gave them.
		foreach (var f in typeof(CarChange).GetFields().Where(f => f.Name.StartsWith("VODILA"))) ((GameObject)f.GetValue(select)).SetActive(false);
		modes = Host.Build<SCRIPT_CONTROL>();
		// Script numbers follow SCRIPT_CONTROL's slots: 1 orientation, 2 delivery, 3 career, 4
		// search, 5 parking, the numbers the mode theory expects.
		ORIENTATION o = Host.Build<ORIENTATION>(); o.camera = cam; modes.PCScript1 = o;
		DOSTAVKA_MODE d = Host.Build<DOSTAVKA_MODE>(); d.camera = cam; modes.PCScript2 = d;
		CARRER_MODE c = Host.Build<CARRER_MODE>(); c.camera = cam; modes.PCScript3 = c;
		GAME_TYPE s = Host.Build<GAME_TYPE>(); s.TANKS = new GameObject[0]; modes.PCScript4 = s;
		PARKOVKA_MODE p = Host.Build<PARKOVKA_MODE>(); p.camera = cam; modes.PCScript5 = p;
		pause = Host.Build<PAUSE>();
		views = Host.Build<SmenaKamera>(); views.camera1 = main;
		// Cameras 2 to 18 are disabled, so a test sees exactly which cab view the scripts turn on.
		for (int i = 2; i <= 18; i++) { Camera v = Cab(i); v.tag = "MainCamera"; v.enabled = false; }
		gear = Host.Build<GEAR>(); privod = Host.Build<PRIVOD>();
		Host.Frame();
	}

	Camera Cab(int i) { return (Camera)typeof(SmenaKamera).GetField("camera" + i).GetValue(views); }

	CarControllerV2 Truck(GameObject t) { return t.GetComponent<CarControllerV2>(); }

	void Drive(GameObject panel) { Host.Tap(panel); Host.Tap(select.SELECT); }

	// Runs frames through the next one where Time.frameCount % n == 0.
	static void Tick(int n) { do Host.Frame(); while (Time.frameCount % n != 1); }

	/// <summary>
	/// The tick before the tap lets the view script see the button, and the tick after lets it
	/// switch.
	/// </summary>
	void CabView() { Tick(15); Host.Tap(views.BUTTON_1); Tick(15); }

	[Fact]
	public void SelectFramesTheSavedTruckAndHandsItControl()
	{
		Left("free", car: 3);
		Build();
		GameObject[] shown = Host.Objects.Where(o => o.tag == "Player" && o.activeSelf).ToArray();
		Assert.Equal(new[] { select.CAR4 }, shown);
		Assert.True(select.welcome_freeride.activeSelf);
		Assert.False(select.SELECT.activeSelf);
		// The camera sits 1 up and √3 back from the truck, 2 units away.
		Assert.Equal(select.CAR4.transform.position + new Vector3(0, 1, -Mathf.Sqrt(3)), main.transform.position);
		Assert.False(modes.PCScript1.enabled || modes.PCScript2.enabled || modes.PCScript3.enabled || modes.PCScript4.enabled || modes.PCScript5.enabled);
		// The welcome panel comes first; Select appears only once it is tapped away.
		Host.Tap(select.welcome_freeride);
		Assert.False(select.welcome_freeride.activeSelf);
		Assert.True(select.SELECT.activeSelf);
		Host.Tap(select.SELECT);
		Assert.False(CarChange.selectScreen);
		// Saved index 3 is the fourth truck, so CAR_SELECTED is 3 and CAR4 is the one driven.
		Assert.Equal(3, CarChange.CAR_SELECTED);
		Assert.True(Truck(select.CAR4).canControl);
		Assert.True(cams.enabled);
		Assert.Same(select.CAR4, cams.target);
		Assert.True(select.VODILA4.activeSelf);
		Assert.False(select.OUT_VODILA4.activeSelf);
		Assert.Contains(select.engine_sound, AudioSource.played);
	}

	[Theory]
	[InlineData("delivery", 0, "welcome_dostavka", "CAR_DOSTAVKA", 2)]
	[InlineData("parking", 0, "welcome_parkovka", "CAR2_PARKOVKA", 5)]
	[InlineData("career", 5, "welcome_carrer", "RACE5_CAR", 3)]
	[InlineData("orient", 0, "welcome_orient", "CAR1", 1)]
	[InlineData("search", 0, "welcome_search", "CAR1", 4)]
	public void EachModeShowsItsPanelTruckAndScript(string mode, int race, string panel, string truck, int script)
	{
		Left(mode, race: race);
		Build();
		GameObject p = (GameObject)typeof(CarChange).GetField(panel).GetValue(select);
		GameObject t = (GameObject)typeof(CarChange).GetField(truck).GetValue(select);
		// Exactly one welcome panel and one Player truck are shown, and only the mode's own script
		// slot is enabled.
		Assert.Equal(new[] { p }, typeof(CarChange).GetFields().Where(f => f.Name.StartsWith("welcome_")).Select(f => (GameObject)f.GetValue(select)).Where(g => g.activeSelf));
		Assert.Equal(new[] { t }, Host.Objects.Where(o => o.tag == "Player" && o.activeSelf));
		for (int i = 1; i <= 5; i++)
			Assert.Equal(i == script, ((MonoBehaviour)typeof(SCRIPT_CONTROL).GetField("PCScript" + i).GetValue(modes)).enabled);
		Drive(p);
		Assert.True(Truck(t).canControl);
		Assert.Same(t, cams.target);
	}

	[Fact]
	public void DriveModeSendsTorqueToItsWheelsAndSpeedFollowsVelocity()
	{
		Left("free");
		Build();
		Drive(select.welcome_freeride);
		CarControllerV2 car = Truck(select.CAR1);
		Input.axes["Vertical"] = 1f; Input.axes["Horizontal"] = 0.5f;
		Host.Frame();
		// Wheel order is FL, FR, RL, RR; the default drive sends 600 to the rear pair, and half
		// right input steers 15 degrees.
		Assert.Equal(new[] { 0f, 0f, 600f, 600f }, Torque(car));
		Assert.Equal(15f, car.FrontLeftWheel.steerAngle);
		// Each gear tap cycles the drive after a 5-frame tick: rear → front → all four → rear
		// again, with GEAR_Control back at 0.
		Host.Tap(gear.gameObject); Tick(5);
		Assert.Equal(new[] { 600f, 600f, 0f, 0f }, Torque(car));
		Assert.True(gear.FWD.activeSelf); Assert.False(gear.RWD.activeSelf);
		Host.Tap(gear.gameObject); Tick(5);
		Assert.Equal(new[] { 600f, 600f, 600f, 600f }, Torque(car));
		Assert.True(gear.FULL.activeSelf);
		Host.Tap(gear.gameObject); Tick(5);
		Assert.Equal(0, GEAR.GEAR_Control);
		Assert.True(gear.RWD.activeSelf);
		Host.Tap(privod.gameObject); Tick(20);
		Assert.True(CarControllerV2.useDifferantial2);
		Assert.Equal(Color.green, privod.renderer.material.color);
		// With the differential on, all four wheels take torque; one more tap puts the drive back
		// on the rear pair.
		Assert.Equal(new[] { 600f, 600f, 600f, 600f }, Torque(car));
		Host.Tap(privod.gameObject); Host.Frame();
		Assert.Equal(new[] { 0f, 0f, 600f, 600f }, Torque(car));
		car.rigidbody.velocity = new Vector3(0, 0, 10);
		Host.Frame();
		// 10 m/s forward times 3.6 gives a Speed of 36.
		Assert.Equal(36f, CarControllerV2.Speed, 3);
	}

	static float[] Torque(CarControllerV2 c) { return new[] { c.FrontLeftWheel.motorTorque, c.FrontRightWheel.motorTorque, c.RearLeftWheel.motorTorque, c.RearRightWheel.motorTorque }; }

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NothingMovesBeforeSelectOrWhileLocked(bool selected)
	{
		Left("free");
		Build();
		Input.axes["Vertical"] = 1f; Input.axes["Horizontal"] = 1f;
		// The selected case also locks control through canControls = 1; in either case full input
		// gives no torque and no steering.
		if (selected) { Drive(select.welcome_freeride); Host.Frame(); CarControllerV2.canControls = 1; }
		Host.Frame();
		CarControllerV2 car = Truck(select.CAR1);
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, Torque(car));
		Assert.Equal(0f, car.FrontLeftWheel.steerAngle);
	}

	[Fact]
	public void TiltSteersWithControls2()
	{
		Left("free");
		PlayerPrefs.SetInt("CONTROLS", 2);
		Build();
		Drive(select.welcome_freeride);
		// With CONTROLS 2, the Horizontal axis is ignored and a 0.5 tilt steers 15 degrees.
		Input.axes["Horizontal"] = -1f; Input.acceleration = new Vector3(0.5f, 0, 0);
		Host.Frame();
		Assert.Equal(15f, Truck(select.CAR1).FrontRightWheel.steerAngle);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void BrakesInDeepWaterOrPullingBackWhileRolling(bool deepWater)
	{
		Left("free");
		Build();
		Drive(select.welcome_freeride);
		CarControllerV2 car = Truck(select.CAR1);
		car.rigidbody.velocity = new Vector3(0, 0, 5);
		Input.axes["Vertical"] = deepWater ? 1f : -1f;
		// In the deep-water case the engine-braking flags are raised with throttle; otherwise the
		// truck rolls forward at 5 m/s under reverse input. Both give zero torque and 1500 brake,
		// and the frame clears both flags.
		CarControllerV2.EngineTORMOZ = CarControllerV2.EngineTORMOZZ = deepWater ? 1 : 0;
		Host.Frame();
		Assert.Equal(new[] { 0f, 0f, 0f, 0f }, Torque(car));
		Assert.Equal(1500f, car.RearLeftWheel.brakeTorque);
		Assert.Equal(0, CarControllerV2.EngineTORMOZ + CarControllerV2.EngineTORMOZZ);
	}

	[Fact]
	public void EscapePausesAndResumeRestoresTimeWhileRadioMutes()
	{
		Left("free");
		// With SOUND_RADIO on, the pause screen shows the radio button.
		PlayerPrefs.SetInt("SOUND_RADIO", 1);
		Build();
		Drive(select.welcome_freeride);
		Tick(20);
		Host.PressKey(KeyCode.Escape);
		Assert.True(PAUSE.PAUSES);
		Assert.Equal(0f, Time.timeScale);
		Assert.False(pause.MOBILE_GUI.activeSelf);
		Assert.True(pause.pause_logo.activeSelf);
		Assert.True(pause.radio.activeSelf);
		// Time.time does not advance while the time scale is 0.
		float t = Time.time;
		Host.Frames(3);
		Assert.Equal(t, Time.time);
		Host.Tap(pause.radio);
		// The radio button mutes and unmutes the main camera's AudioSource.
		Assert.True(main.GetComponent<AudioSource>().mute);
		Host.Tap(pause.radio);
		Assert.False(main.GetComponent<AudioSource>().mute);
		Host.Tap(pause.return_button);
		Assert.False(PAUSE.PAUSES);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(pause.MOBILE_GUI.activeSelf);
		Assert.False(pause.pause_logo.activeSelf);
		Assert.Null(Host.LevelLoaded);
	}

	[Theory]
	[InlineData("restart_button", "GAME_SNOW", "GAME_SNOW")]
	[InlineData("quit_button", "GAME", "Menu")]
	public void PauseButtonThenRestartOrQuitRestoresTime(string button, string scene, string loads)
	{
		Host.Open(scene);
		Left("free");
		Build();
		Drive(select.welcome_freeride);
		Tick(20);
		Host.Tap(pause.pause_button);
		Assert.Equal(0f, Time.timeScale);
		// Here the on-screen button pauses with SOUND_RADIO unset, and the radio stays hidden.
		Assert.False(pause.radio.activeSelf);
		Host.Tap((GameObject)typeof(PAUSE).GetField(button).GetValue(pause));
		// Both buttons restore the time scale before the scene loads, and restart reloads the
		// scene that was open.
		Assert.Equal(1f, Time.timeScale);
		Assert.False(PAUSE.PAUSES);
		Assert.Equal(loads, Host.LevelLoaded);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void NoPauseOverSelectOrResultScreen(int screen)
	{
		Left("free");
		Build();
		if (screen > 0) Drive(select.welcome_freeride);
		Tick(20);
		// Lost cargo or a finished parking counts as a result screen, and neither Escape nor the
		// pause button pauses over it, nor over the select screen when nothing was driven.
		if (screen == 1) proverkaGRUZ.LOST = 1;
		if (screen == 2) park_check.FINISH_PARK = 1;
		Host.PressKey(KeyCode.Escape);
		Host.Tap(pause.pause_button);
		Assert.False(PAUSE.PAUSES);
		Assert.Equal(1f, Time.timeScale);
	}

	// What a Syberia or Kamchatka race left through its time-out exit and a parking run left, then
	// the menu's start and an Ural free ride in rain: one truck, its own cab camera, pause answers.
	[Fact]
	public void MenuStartClearsWhatTheLastRunLeft()
	{
		Left("free");
		// These are the career and parking leftovers the menu start is expected to clear.
		Career2.CARRER_MODE = 2; Career3.CARRER_MODE = 3; Career2.CARRER_RACE = Career3.CARRER_RACE = 1;
		Menu.RAND_PARKING = 2; CARRER_MODE.TIME_OUT = 1;
		Host.Open("Menu");
		Menu menu = Host.Build<Menu>();
		Host.Frame();
		foreach (GameObject b in new[] { menu.Start_Game, menu.LOCATION_URAL, menu.FREERIDE, menu.TIME_DAY, menu.WEATHER_RAIN }) Host.Tap(b);
		Assert.Equal("GAME", Host.LevelLoaded);
		Build();
		Assert.Equal(new[] { select.CAR1 }, Host.Objects.Where(o => o.tag == "Player" && o.activeSelf));
		Drive(select.welcome_freeride);
		CabView();
		// The free-ride truck's own cab is camera 2, not the parking cab 15.
		Assert.True(Cab(2).enabled);
		Assert.False(Cab(15).enabled);
		Host.PressKey(KeyCode.Escape);
		Assert.True(PAUSE.PAUSES);
	}

	[Fact]
	public void Button1ShowsTheTrucksCabCameraAndButton2ReturnsToMain()
	{
		Left("free", car: 2);
		Build();
		Drive(select.welcome_freeride);
		Tick(15);
		Assert.True(views.BUTTON_1.renderer.enabled);
		Host.Tap(views.BUTTON_1);
		Tick(15);
		Assert.Equal(2, SmenaKamera.VIEW);
		// Cab camera numbers follow the saved truck index plus 2: car 2 gives 4 and car 3 gives 5,
		// while delivery uses 13 and parking uses 15.
		Assert.True(Cab(4).enabled);
		Assert.False(main.enabled);
		Host.Tap(views.BUTTON_2);
		Tick(15);
		Assert.Equal(1, SmenaKamera.VIEW);
		Assert.True(main.enabled);
		Assert.False(Cab(2).enabled || Cab(4).enabled);
	}

	[Fact]
	public void ResultScreenForcesTheMainViewOverTheCabAndParkingCameras()
	{
		Left("parking");
		Build();
		Drive(select.welcome_parkovka);
		CabView();
		Assert.True(Cab(15).enabled);
		// A failed parking forces the main view back within one 15-frame tick.
		Parkovka.PARK_FAILED = 1;
		Tick(15);
		Assert.Equal(1, SmenaKamera.VIEW);
		Assert.True(main.enabled);
		Assert.False(Cab(15).enabled || Cab(2).enabled);
	}

	// Regression: Escape turned off camera N+1 for trucks 1 to 4 and camera6 in delivery.
	[Theory]
	[InlineData("free", 3, 5)]
	[InlineData("delivery", 0, 13)]
	public void EscapeTurnsOffTheCabCamera(string mode, int car, int cab)
	{
		Left(mode, car: car);
		Build();
		Drive(mode == "free" ? select.welcome_freeride : select.welcome_dostavka);
		CabView();
		Assert.True(Cab(cab).enabled);
		Host.PressKey(KeyCode.Escape);
		Assert.Equal(1, SmenaKamera.VIEW);
		Assert.True(main.enabled);
		Assert.False(Cab(cab).enabled);
	}

	// Regression: the block that turns the cab cameras off had no delivery line.
	[Fact]
	public void Button2TurnsOffTheDeliveryCabCamera()
	{
		Left("delivery");
		Build();
		Drive(select.welcome_dostavka);
		CabView();
		Assert.True(Cab(13).enabled);
		Host.Tap(views.BUTTON_2);
		Tick(15);
		Assert.True(main.enabled);
		Assert.False(Cab(13).enabled);
	}

	[Fact]
	public void CamManagerButtonTogglesFollowAndOrbitAndPauseReturnsToFollow()
	{
		Left("free");
		Build();
		Drive(select.welcome_freeride);
		SmoothFollow follow = main.GetComponent<SmoothFollow>();
		look orbit = main.GetComponent<look>();
		Tick(7);
		Assert.Same(select.CAR1.transform, follow.target);
		Assert.False(orbit.enabled);
		Assert.Equal(Color.white, cams.BUTTON.renderer.material.color);
		// In orbit the button turns cyan, look is enabled and SmoothFollow's look is 1.
		Host.Tap(cams.BUTTON); Tick(7);
		Assert.Equal(1, CamManager.orbit);
		Assert.True(orbit.enabled);
		Assert.Equal(1, follow.look);
		Assert.Equal(Color.cyan, cams.BUTTON.renderer.material.color);
		Host.Drag(30, 0);
		// A 30-pixel horizontal drag takes the yaw to 150 degrees, while the camera stays at the
		// orbit distance from the truck.
		Assert.Equal(150f, main.transform.eulerAngles.y, 2);
		Assert.Equal(orbit.distance, Vector3.Distance(main.transform.position, select.CAR1.transform.position), 2);
		// Escape returns to follow mode and also pauses the game, so the next button tap leaves
		// orbit at 0.
		Host.PressKey(KeyCode.Escape); Tick(7);
		Assert.Equal(0, CamManager.orbit);
		Assert.False(orbit.enabled);
		Assert.Equal(0, follow.look);
		Host.Tap(cams.BUTTON); Tick(7);
		Assert.Equal(0, CamManager.orbit);
	}
}
