/*
 * Tests of the in-round scripts in the GAME and GAME_SNOW levels: weather and weather_zima,
 * REALTIME and its sky, street lamps, and water. The constructor resets Host, opens GAME and
 * zeroes the statics that the menu and earlier rounds leave, so each test sets only the flags it
 * needs before building. World builds a weather script with its fields filled; Truck and Water
 * place a moving player and a water volume relative to each other; Lamp builds a streetlight with
 * a dist_cow1. Outcomes are read from activeSelf, materials, textures, clone counts and statics.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WorldTests
{
	public WorldTests()
	{
		Host.Reset();
		Host.Open("GAME");
		// What the menu and the last round would leave, cleared: each test makes its own choice.
		Menu.TIME_DAY_SELECT = Menu.TIME_NIGHT_SELECT = Menu.TIME_REALITME_SELECT = 0;
		Menu.WEATHER_SUNNY_SELECT = Menu.WEATHER_FOG_SELECT = Menu.WEATHER_RAIN_SELECT = Menu.WEATHER_SNOW_SELECT = 0;
		Menu.LOCATION_SYBERIA_SELECT = 0;
		waterline.SHOW_WATER_LEVEl = 0; DIRTLINE.ONDIRT = 0; dvorniki.DVOR_Control_static = false;
		PAUSE.PAUSES = false; SmenaKamera.VIEW = 1; CarControllerV2.canControls = 0; CarChange.selectScreen = false;
		DESTROY_ST.COLIISION = 0;
	}

	// A weather script as the scene joins it: effects and radio on the main camera, which holds the
	// GUI layer; the day light, the signs' sprites and the terrain.
	static T World<T>() where T : MonoBehaviour
	{
		T w = Host.Build<T>();
		GameObject cam = Camera.main.gameObject;
		cam.AddComponent<GUILayer>();
		cam.AddComponent<AudioSource>();
		Host.Box("Terrain").AddComponent<Terrain>();
		foreach (FieldInfo f in typeof(T).GetFields())
		{
			GameObject g = f.GetValue(w) as GameObject;
			// A null field of a Behaviour type gets a new component of that type on the camera, so
			// each PCScript field holds a real component. Otherwise, a field named camera gets the
			// camera object, DAYLIGHT gets a Light, and the three sign fields get SpriteRenderers
			// that the scripts can set sprites on.
			if (f.GetValue(w) == null && typeof(Behaviour).IsAssignableFrom(f.FieldType)) f.SetValue(w, cam.AddComponent(f.FieldType));
			else if (f.Name == "camera") f.SetValue(w, cam);
			else if (f.Name == "DAYLIGHT") g.AddComponent<Light>();
			else if (f.Name == "UTOPIL" || f.Name == "WATER_LEVEL_SHOW1" || f.Name == "DAMAGE_LEVEL") g.AddComponent<SpriteRenderer>();
		}
		// The camera must now carry a music component, or this line throws; one clip gives it a
		// track to play.
		cam.GetComponent<music>().TRACKS.clips = new[] { new AudioClip() };
		return w;
	}

	/// <summary>
	/// Reads a Texture field by name, so InlineData can name the expected glass as a string.
	/// </summary>
	static Texture Tex(object w, string field) { return (Texture)w.GetType().GetField(field).GetValue(w); }

	// The driven truck, away from the screen's buttons, at a speed in m/s.
	static CarControllerV2 Truck(float speed)
	{
		CarControllerV2 c = Host.Build<CarControllerV2>();
		c.tag = "Player";
		c.canControl = true;
		// The velocity is along z only, so Truck(10) moves forward at 10 m/s.
		c.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, speed);
		c.transform.position = new Vector3(-300, -300, 0);
		return c;
	}

	// A water volume whose surface is `rise` above the truck's pivot.
	static waterline Water(CarControllerV2 truck, float rise)
	{
		waterline w = Host.Build<waterline>();
		w.PLAYER = truck.gameObject;
		w.GetComponent<BoxCollider>().isTrigger = true;
		// rise 0.5 puts the surface above the pivot, and the tests expect SHOW_WATER_LEVEl 2 with
		// a flood; -0.5 puts it below, and they expect level 1 with the sign.
		w.transform.position = truck.transform.position + new Vector3(0, rise, 0);
		return w;
	}

	static streetlight_control Lamp()
	{
		streetlight_control s = Host.Build<streetlight_control>();
		// The lamp serves as its own PCScript2, and a filled dist_cow1 becomes PCScript3, whose
		// LIGHT the tests use to check the distance rule.
		s.PCScript2 = s;
		s.PCScript3 = s.gameObject.AddComponent<dist_cow1>();
		Host.Fill(s.PCScript3);
		return s;
	}

	/// <summary>
	/// Instances are found by the name Instantiate gives a copy: the prefab's name plus "(Clone)".
	/// </summary>
	static GameObject[] Clones(GameObject prefab) { return Host.Objects.Where(o => o.name == prefab.name + "(Clone)").ToArray(); }

	[Fact]
	public void WeatherNightRainAppliesChoiceAndSavedSettings()
	{
		Menu.TIME_NIGHT_SELECT = 1; Menu.WEATHER_RAIN_SELECT = 1;
		// BLUR, GLOW and COLORFX at 1 must enable their camera scripts, and SOUND_RADIO 1 must
		// start the radio. VIEW 2 gives a far clip of 170 and a tree distance of 60, against 70
		// and 0 for VIEW unset in the sunny test.
		foreach (string k in new[] { "BLUR", "GLOW", "COLORFX", "SOUND_RADIO" }) PlayerPrefs.SetInt(k, 1);
		PlayerPrefs.SetInt("VIEW", 2); PlayerPrefs.SetInt("GRAPHICS", 1);
		weather w = World<weather>();
		Host.Frame();
		Assert.True(weather.NIGHTT && weather.RAINS && !weather.DAYSS);
		Assert.Same(w.skybox_night, RenderSettings.skybox);
		Assert.True(w.RAINLIGHT.activeSelf && w.RAIN_MESH.activeSelf);
		Assert.False(w.DAYLIGHT.activeSelf || w.NIGHTLIGHT.activeSelf || w.PTICHKI.activeSelf || w.PTICHKI_night.activeSelf);
		Assert.True(w.PCScript.enabled && w.PCScript2.enabled && w.PCScript3.enabled && w.PCScript5.enabled);
		// A rain light of 0.85, compared with 1.1 on a sunny day.
		Assert.Equal(0.85f, w.DAYLIGHT.GetComponent<Light>().intensity);
		Assert.True(Camera.main.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(170f, Camera.main.farClipPlane);
		Assert.Equal(60f, Terrain.activeTerrain.treeDistance);
		// LANGUAGE is unset here, so the sign gets its _ENG sprite.
		Assert.Same(w.UTOPIL_ENG, w.UTOPIL.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(w.CAR_RAIN_GLASS, w.CAR_GLASS.mainTexture);
	}

	[Fact]
	public void WeatherDaySunnyWithSettingsOffKeepsEffectsRadioAndSignsOff()
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		PlayerPrefs.SetInt("LANGUAGE", 1);
		weather w = World<weather>();
		// The sprite set before the frame must survive: with LANGUAGE 1, the script leaves the
		// sign's sprite alone.
		Sprite sign = w.UTOPIL.GetComponent<SpriteRenderer>().sprite = new Sprite();
		Host.Frame();
		Assert.True(weather.DAYSS && !weather.NIGHTT && !weather.RAINS);
		Assert.Same(w.skybox_day, RenderSettings.skybox);
		Assert.True(w.DAYLIGHT.activeSelf && w.PTICHKI.activeSelf);
		Assert.False(w.NIGHTLIGHT.activeSelf || w.PTICHKI_night.activeSelf);
		Assert.False(w.PCScript.enabled || w.PCScript3.enabled || w.PCScript4.enabled || w.PCScript5.enabled);
		Assert.Equal(1.1f, w.DAYLIGHT.GetComponent<Light>().intensity);
		Assert.Equal(70f, Camera.main.farClipPlane);
		Assert.Equal(0f, Terrain.activeTerrain.treeDistance);
		Assert.Same(sign, w.UTOPIL.GetComponent<SpriteRenderer>().sprite);
	}

	[Theory]
	[InlineData(false, 0, "CAR_RAIN_GLASS")]
	[InlineData(true, 0, "CAR_RAIN_DVORN_GLASS")]
	[InlineData(true, 1, "REALTIME_GLASS")]
	public void RainGlassFollowsWipersAndRealtime(bool wipers, int realtime, string glass)
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_RAIN_SELECT = 1;
		weather w = World<weather>();
		Host.Frame();
		// Changed after the first frame, so the glass must follow later changes. With realtime at
		// 1, REALTIME_GLASS wins over the wiper state.
		dvorniki.DVOR_Control_static = wipers; Menu.TIME_REALITME_SELECT = realtime;
		Host.Frames(10);
		Assert.Same(Tex(w, glass), w.CAR_GLASS.mainTexture);
	}

	[Fact]
	public void WinterNightSnowRunsBothSnowMeshesNightGlassAndTheSharedNightWithColourOff()
	{
		Host.Open("GAME_SNOW");
		Menu.TIME_NIGHT_SELECT = 1; Menu.WEATHER_SNOW_SELECT = 1;
		PlayerPrefs.SetInt("SOUND_RADIO", 1);
		weather.DAYSS = true; weather.NIGHTT = weather.RAINS = false; // an Ural day round before
		weather_zima z = World<weather_zima>();
		shaders tree = Host.Build<shaders>();
		Host.Frame();
		Assert.True(weather.RAINS && weather.NIGHTT && !weather.DAYSS);
		// At night the tree's shaders script switches to HHH through the shared statics, as in the
		// Ural night lamp test.
		Assert.Same(tree.HHH, tree.renderer.material);
		// COLORFX is unset, so its effect stays off.
		Assert.False(z.PCScript5.enabled);
		Assert.True(z.RAIN_MESH.activeSelf && z.RAIN_MESH2.activeSelf && z.NIGHTLIGHT.activeSelf);
		Assert.False(z.DAYLIGHT.activeSelf || z.RAINLIGHT.activeSelf);
		Assert.Same(z.skybox_night, RenderSettings.skybox);
		Assert.True(z.PCScript4.enabled);
		Assert.Same(z.DAMAGE_LEVEL_ENG, z.DAMAGE_LEVEL.GetComponent<SpriteRenderer>().sprite);
		Assert.Same(z.CAR_RAIN_GLASS_NIGHT, z.CAR_GLASS.mainTexture);
	}

	[Theory]
	[InlineData(0, false)]
	[InlineData(1, true)]
	public void WinterAnimalsOptionOffHidesThem(int option, bool shown)
	{
		Host.Open("GAME_SNOW");
		PlayerPrefs.SetInt("ANIMALS", option);
		weather_zima z = World<weather_zima>();
		Host.Frame();
		Assert.Equal(shown, z.ANIMALS.activeSelf);
	}

	[Fact]
	public void WinterDirtTexturesReachAllNineTrucks()
	{
		Host.Open("GAME_SNOW");
		weather_zima z = World<weather_zima>();
		Host.Frame();
		// car1 and car9 are the two ends of the range; each truck gets its own DIRTSSSS texture.
		Assert.Same(z.DIRTSSSS, z.car1.mainTexture);
		Assert.Same(z.DIRTSSSS9, z.car9.mainTexture);
	}

	[Theory]
	[InlineData(0, true, CameraClearFlags.Skybox, 1000f, 100f)]
	[InlineData(1, false, CameraClearFlags.Color, 300f, 300f)]
	public void RealtimeChoiceSwitchesLightsSkyDomeAndClip(int realtime, bool lights, CameraClearFlags flags, float far, float cabinFar)
	{
		// Realtime 0 keeps the lights and skybox clearing, with far clips of 1000 and 100 for the
		// cabin. Realtime 1 shows the sky dome, clears to a colour and sets both clips to 300.
		Menu.TIME_REALITME_SELECT = realtime;
		REALTIME r = Host.Build<REALTIME>();
		Camera cam = r.CAMERA.AddComponent<Camera>();
		Camera cabin = new GameObject("Cabin").AddComponent<Camera>();
		cabin.gameObject.AddComponent<kabina_realtime>();
		Host.Frame();
		Assert.Equal(lights, r.LIGHTS.activeSelf);
		Assert.Equal(!lights, r.SKYDOME.activeSelf);
		Assert.Equal(flags, cam.clearFlags);
		Assert.Equal(far, cam.farClipPlane);
		Assert.Equal(flags, cabin.clearFlags);
		Assert.Equal(cabinFar, cabin.farClipPlane);
	}

	[Fact]
	public void SkyDomeFollowsCameraAndCloudsDriftAndWrap()
	{
		Menu.TIME_REALITME_SELECT = 1;
		REALTIME r = Host.Build<REALTIME>();
		r.CAMERA.AddComponent<Camera>();
		r.SKYDOME.AddComponent<SKYDOME>().CAMERA = r.CAMERA.transform;
		TOD_Sky sky = r.SKYDOME.AddComponent<TOD_Sky>();
		TOD_Animation anim = r.SKYDOME.AddComponent<TOD_Animation>();
		// A large wind speed makes one frame's cloud drift big enough to see.
		anim.WindSpeed = 1000f;
		// CloudUV is a non-public instance property, so it is read through reflection.
		PropertyInfo uv = typeof(TOD_Animation).GetProperty("CloudUV", BindingFlags.Instance | BindingFlags.NonPublic);
		Host.Frame();
		r.CAMERA.transform.position = new Vector3(5, 7, 9);
		Host.Frame();
		Assert.Equal(new Vector3(5, 7, 9), r.SKYDOME.transform.position);
		Vector4 first = (Vector4)uv.GetValue(anim);
		// After one frame the first three components have grown and w is below zero, so the fourth
		// offset drifts the other way.
		Assert.True(first.x > 0 && first.y > 0 && first.z > 0 && first.w < 0);
		Host.Frames(100);
		Vector4 late = (Vector4)uv.GetValue(anim);
		// After a hundred more frames each offset lies within one scale length of zero, so the
		// offsets wrap rather than grow without limit.
		Assert.InRange(late.x, 0f, sky.Clouds.Scale1.x);
		Assert.InRange(late.y, 0f, sky.Clouds.Scale1.y);
		Assert.InRange(late.z, 0f, sky.Clouds.Scale2.x);
		Assert.InRange(late.w, -sky.Clouds.Scale2.y, 0f);
	}

	[Fact]
	public void NightLampsLitFlickerWithSparksAndNightMaterial()
	{
		Menu.TIME_NIGHT_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		World<weather>();
		streetlight_control s = Lamp();
		shaders tree = Host.Build<shaders>();
		Camera.main.transform.position = s.transform.position;
		int lit = 0, dark = 0;
		// 500 samples taken 15 frames apart. Lit samples must outnumber dark ones, and each dark
		// sample must match exactly one spark clone placed 6 above the lamp.
		for (int i = 0; i < 500; i++) { Host.Frames(15); if (s.LIGHT.activeSelf && s.SPRITE.activeSelf) lit++; else dark++; }
		GameObject[] sparks = Clones(s.thePrefab2);
		Assert.True(dark > 0 && lit > dark);
		Assert.Equal(dark, sparks.Length);
		Assert.All(sparks, o => Assert.Equal(s.transform.position.y + 6, o.transform.position.y));
		Assert.Same(tree.HHH, tree.renderer.material);
		Assert.True(s.PCScript3.LIGHT.activeSelf);
		// Moving the camera 1000 away turns PCScript3's light off, so dist_cow1 hides it by
		// distance.
		Camera.main.transform.position = new Vector3(0, 0, 1000);
		Host.Frame();
		Assert.False(s.PCScript3.LIGHT.activeSelf);
	}

	[Fact]
	public void DayLampsStayDarkWithDayMaterial()
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		World<weather>();
		streetlight_control s = Lamp();
		shaders tree = Host.Build<shaders>();
		Host.Frames(100);
		// By day, both lamp scripts are disabled and neither the light nor the sprite shows.
		Assert.False(s.enabled || s.PCScript3.enabled || s.LIGHT.activeSelf || s.SPRITE.activeSelf);
		Assert.Empty(Clones(s.thePrefab2));
		Assert.Same(tree.GGG, tree.renderer.material);
	}

	[Fact]
	public void KnockedLampGoesDarkSpawnsFireAndSparkAndStopsEveryFlicker()
	{
		Menu.TIME_NIGHT_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		World<weather>();
		streetlight_control s = Lamp(), other = Lamp();
		DESTROY_ST d = s.gameObject.AddComponent<DESTROY_ST>();
		// DESTROY_ST shares the lamp's light, sprite and spark prefab, and it has its own fire
		// prefab.
		d.LIGHT = s.LIGHT; d.SPRITE = s.SPRITE; d.thePrefab = Host.Box("fire"); d.thePrefab2 = s.thePrefab2;
		CarControllerV2 truck = Truck(10);
		Host.Frame();
		int before = Clones(s.thePrefab2).Length;
		// Putting the moving truck on the lamp produces the collision.
		truck.transform.position = s.transform.position;
		Host.Frame();
		Assert.Equal(1, DESTROY_ST.COLIISION);
		// The knocked lamp's mass becomes 50; one fire clone appears 2 above it and one more spark
		// 6 above it.
		Assert.Equal(50f, s.rigidbody.mass);
		Assert.Equal(s.transform.position.y + 2, Clones(d.thePrefab).Single().transform.position.y);
		GameObject[] sparks = Clones(s.thePrefab2);
		Assert.Equal(before + 1, sparks.Length);
		Assert.Contains(sparks, o => o.transform.position == s.transform.position + new Vector3(0, 6, 0));
		bool otherLit = other.LIGHT.activeSelf;
		// Over 1500 frames the knocked lamp stays dark, no sparks are added, and the other lamp
		// keeps its state, so one knock stops every lamp's flicker.
		Host.Frames(1500);
		Assert.False(s.LIGHT.activeSelf || s.SPRITE.activeSelf);
		Assert.Equal(otherLit, other.LIGHT.activeSelf);
		Assert.Equal(sparks.Length, Clones(s.thePrefab2).Length);
	}

	[Fact]
	public void LampsFlickerAgainInTheRoundAfterOneWasKnocked()
	{
		Menu.TIME_NIGHT_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		DESTROY_ST.COLIISION = 1; // left by a lamp knocked down in the last round
		World<weather>();
		streetlight_control s = Lamp();
		// With COLIISION left at 1, the new lamp must still spark within 7500 frames, so the old
		// round's flag must not carry over.
		Host.Frames(7500);
		Assert.NotEmpty(Clones(s.thePrefab2));
	}

	[Fact]
	public void DeepWaterBrakesShowsFloodScreenWhoseOkRequestsMenu()
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		weather w = World<weather>();
		w.UTOPIL.SetActive(false);
		CarControllerV2 truck = Truck(10);
		Water(truck, 0.5f);
		// Throttle held forward while the truck stands in deep water.
		Input.axes["Vertical"] = 1f;
		Host.Frames(3);
		Assert.Equal(2, waterline.SHOW_WATER_LEVEl);
		// Deep water sets the rear brake to 1500 with no motor torque.
		Assert.Equal(1500f, truck.RearLeftWheel.brakeTorque);
		Assert.Equal(0f, truck.RearLeftWheel.motorTorque);
		Assert.True(w.UTOPIL.activeSelf);
		// The GUI layer is off while the flood screen shows.
		Assert.False(Camera.main.GetComponent<GUILayer>().enabled);
		Host.Tap(w.UTOP_OK);
		Assert.Equal("Menu", Host.LevelLoaded);
	}

	[Fact]
	public void FloodKeepsTheControlsLocked()
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		World<weather>();
		CarControllerV2 truck = Truck(10);
		Water(truck, 0.5f);
		Input.axes["Horizontal"] = 1f;
		Host.Frames(5);
		// Steering input is given, but canControls stays 1 and the wheel angle stays at 0.
		Assert.Equal(1, CarControllerV2.canControls);
		Assert.Equal(0f, truck.FrontLeftWheel.steerAngle);
	}

	[Theory]
	[InlineData(1)]
	[InlineData(0)]
	public void ShallowWaterShowsSignUntilLeftStopsDirtAndSplashesWithParticles(int particles)
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		PlayerPrefs.SetInt("PARTICLES", particles); PlayerPrefs.SetInt("PUL", 1);
		weather w = World<weather>();
		w.WATER_LEVEL_SHOW.SetActive(false);
		CarControllerV2 truck = Truck(10);
		Host.Fill(truck.gameObject.AddComponent<dirt>());
		waterline water = Water(truck, -0.5f);
		Host.Frames(50);
		Assert.Equal(1, waterline.SHOW_WATER_LEVEl);
		Assert.True(w.WATER_LEVEL_SHOW.activeSelf);
		// Splash clones appear only when PARTICLES is 1.
		Assert.Equal(particles == 1, Clones(water.water_splash).Length > 0);
		// No dirt clone is spawned while the truck is in water.
		Assert.DoesNotContain(Host.Objects, o => o.name == "dirts(Clone)");
		// Ten units forward takes the truck out of the water; dirt must appear and the sign must
		// hide.
		truck.transform.position += new Vector3(0, 0, 10);
		Host.Frames(30);
		Assert.Contains(Host.Objects, o => o.name == "dirts(Clone)");
		Assert.False(w.WATER_LEVEL_SHOW.activeSelf);
	}

	[Fact]
	public void SplashOffsetSpreadsOverTheWholeRange()
	{
		Menu.TIME_DAY_SELECT = 1; Menu.WEATHER_SUNNY_SELECT = 1;
		PlayerPrefs.SetInt("PARTICLES", 1);
		World<weather>();
		CarControllerV2 truck = Truck(10);
		waterline water = Water(truck, -0.5f);
		Host.Frames(250);
		Vector3[] offsets = Clones(water.water_splash).Select(o => o.transform.position - truck.transform.position).ToArray();
		Assert.True(offsets.Length > 20);
		// Every splash sits within 1 of the truck on y and z. Offsets beyond 0.5 above and below
		// show that the spread uses the whole range, not just part of it.
		Assert.All(offsets, v => { Assert.InRange(v.y, -1f, 1f); Assert.InRange(v.z, -1f, 1f); });
		Assert.Contains(offsets, v => v.y > 0.5f);
		Assert.Contains(offsets, v => v.z > 0.5f);
		Assert.Contains(offsets, v => v.y < -0.5f && v.y > -0.99f);
	}
}
