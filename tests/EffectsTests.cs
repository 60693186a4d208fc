/*
 * Exercises the game's effect scripts inside the Host harness: wipers, horn, breakable roadside
 * objects with damage and glass cracks, wheel dirt and snow, slow-motion zones, the radio, and a
 * handful of small movers. Each test then checks what those scripts leave behind in components,
 * played sounds, cloned prefabs or statics. The constructor resets Host, opens GAME and writes
 * every static these scripts read, so each test starts from an unpaused, dry, daytime free ride in
 * the main view. Truck builds the moving Player body that the scripts react to, and Zone makes a
 * built script's collider a trigger. Tests then move the truck onto targets and advance frames so
 * trigger events and timed checks can run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	public EffectsTests()
	{
		Host.Reset();
		Host.Open("GAME");
		// The scripts keep these values as statics across instances, so a value written by one
		// test would otherwise reach the next one.
		PAUSE.PAUSES = false; CarChange.selectScreen = false; SmenaKamera.VIEW = 1;
		Career.CARRER_MODE = 0; PARKOVKA_MODE.PARKOVKA_MODES = 0; DOSTAVKA_MODE.DOSTAVKA_MODES = 0;
		CarControllerV2.canControls = 0; CarControllerV2.useDifferantial2 = false; GEAR.GEAR_Control = 0;
		weather.DAYSS = true; weather.NIGHTT = false; weather.RAINS = false;
		DIRTLINE.ONDIRT = 0; waterline.SHOW_WATER_LEVEl = 0; dvorniki.DVOR_Control_static = false;
		Menu.TIME_DAY_SELECT = 1; Menu.TIME_NIGHT_SELECT = 0; Menu.TIME_REALITME_SELECT = 0; Menu.LOCATION_SYBERIA_SELECT = 0;
		Menu.WEATHER_SUNNY_SELECT = 0; Menu.WEATHER_FOG_SELECT = 0; Menu.WEATHER_RAIN_SELECT = 0; Menu.WEATHER_SNOW_SELECT = 0;
	}

	// The driven truck, tagged Player, rolling along x at the given speed.
	static CarControllerV2 Truck(float kmh)
	{
		// Speed comes in km/h and is divided by 3.6 for the Rigidbody, so 45 becomes 12.5 m/s and
		// 36 becomes 10 m/s along x.
		CarControllerV2 car = Host.Build<CarControllerV2>();
		car.gameObject.tag = "Player";
		car.gameObject.AddComponent<Rigidbody>().velocity = new Vector3(kmh / 3.6f, 0, 0);
		// canControl marks this as the driven truck; DamageCountsOnlyTheDrivenTrucksHits clears it
		// to show that hits on any other truck are not counted.
		car.canControl = true;
		return car;
	}

	static T Zone<T>() where T : MonoBehaviour
	{
		T zone = Host.Build<T>();
		// The collider that Host.Build attached is switched to a trigger, so the truck passes into
		// the zone instead of striking it.
		zone.GetComponent<Collider>().isTrigger = true;
		return zone;
	}

	/// <summary>
	/// Reads a public GameObject field by name through reflection, for fields the tests only know
	/// by a name pattern such as wiper1_car4; a missing name makes GetField return null and the
	/// call throw.
	/// </summary>
	static GameObject Field(object o, string name) { return (GameObject)o.GetType().GetField(name).GetValue(o); }

	static int Spawned(string prefab, Component at)
	{
		// Unity names an instantiated copy after its prefab with "(Clone)" appended, so this
		// counts copies of one prefab sitting at the component's position.
		return Host.Objects.Count(o => o.name == prefab + "(Clone)" && o.transform.position == at.transform.position);
	}

	static dvorniki Wipers(int car)
	{
		// The choice is saved before Build so the wiper script reads it when it starts; the index
		// is zero-based, so car 3 drives the car4 pair.
		PlayerPrefs.SetInt("SELECT_CAR", car);
		dvorniki d = Host.Build<dvorniki>();
		// Each wiper field gets a disabled Animator and each sound field a disabled AudioSource,
		// so a test can see which ones the button switched on.
		foreach (var f in typeof(dvorniki).GetFields().Where(f => f.FieldType == typeof(GameObject)))
		{
			GameObject o = (GameObject)f.GetValue(d);
			if (f.Name.StartsWith("wiper")) o.AddComponent<Animator>().enabled = false;
			if (f.Name.StartsWith("sound")) o.AddComponent<AudioSource>().enabled = false;
		}
		return d;
	}

	static bool Wiping(dvorniki d, int n)
	{
		// n is the one-based truck number used in the field names, and both wipers of that pair
		// must be animating.
		return Field(d, "wiper1_car" + n).GetComponent<Animator>().enabled && Field(d, "wiper2_car" + n).GetComponent<Animator>().enabled;
	}

	// The rain scene's weather, its objects as GAME holds them.
	static weather RainWeather()
	{
		// Set before Build so weather starts in its rain state, which the glass-texture asserts
		// below depend on.
		Menu.WEATHER_RAIN_SELECT = 1;
		weather w = Host.Build<weather>();
		w.camera.AddComponent<GUILayer>();
		foreach (GameObject sign in new[] { w.UTOPIL, w.WATER_LEVEL_SHOW1, w.DAMAGE_LEVEL }) sign.AddComponent<SpriteRenderer>();
		w.DAYLIGHT.AddComponent<Light>();
		// PCScript and PCScript2 are two separate FastBloom components on the same camera object.
		w.PCScript = w.camera.AddComponent<FastBloom>(); w.PCScript2 = w.camera.AddComponent<FastBloom>();
		w.PCScript3 = w.camera.AddComponent<Vignetting>(); w.PCScript4 = w.camera.AddComponent<music>();
		w.PCScript5 = w.camera.AddComponent<ColorCorrectionCurves>();
		Host.Box("Terrain").AddComponent<Terrain>();
		return w;
	}

	[Fact]
	public void WiperButtonTogglesChosenTrucksWipersAndRainGlass()
	{
		weather w = RainWeather();
		dvorniki d = Wipers(3);
		// One frame before the tap lets the scripts run their start logic first.
		Host.Frame();
		Host.Tap(d.button);
		// Saved index 3 moves only pair 4; pair 1 belongs to another truck and stays still.
		Assert.True(Wiping(d, 4));
		Assert.False(Field(d, "wiper1_car1").GetComponent<Animator>().enabled);
		// The button colour and the glass texture change only after frames have run: green plus
		// the wiped rain glass while wiping, then white plus the plain rain glass after the second
		// tap.
		Host.Frames(20);
		Assert.Equal(Color.green, d.button.renderer.material.color);
		Assert.Same(w.CAR_RAIN_DVORN_GLASS, w.CAR_GLASS.mainTexture);
		Host.Tap(d.button);
		Host.Frames(20);
		Assert.False(Field(d, "wiper1_car4").GetComponent<Animator>().enabled);
		Assert.Equal(Color.white, d.button.renderer.material.color);
		Assert.Same(w.CAR_RAIN_GLASS, w.CAR_GLASS.mainTexture);
	}

	[Theory]
	[InlineData(8)]
	[InlineData(9)]
	[InlineData(10)]
	public void WiperButtonMovesTrucksNineToElevensOwnWipers(int car)
	{
		dvorniki d = Wipers(car);
		Host.Frame();
		Host.Tap(d.button);
		// Saved indices 8, 9 and 10 move pairs 9, 10 and 11 respectively.
		Assert.True(Wiping(d, car + 1));
	}

	[Fact]
	public void WiperButtonIgnoredInCareerRace()
	{
		dvorniki d = Wipers(0);
		// Career mode is switched on after Build but before the first frame, and with it the
		// button press neither starts the wipers nor sets the shared wiper flag.
		Career.CARRER_MODE = 1;
		Host.Frame();
		Host.Tap(d.button);
		Host.Frames(20);
		Assert.False(Wiping(d, 1));
		Assert.False(dvorniki.DVOR_Control_static);
	}

	[Fact]
	public void HornSoundsGreysButtonAndRaisesHornForTwelveTicks()
	{
		signal s = Host.Build<signal>();
		Host.Frame();
		Host.Tap(s.gameObject);
		// The tap plays CLIP exactly once, with no other sound recorded.
		Assert.Equal(new[] { s.CLIP }, AudioSource.played);
		Host.Frames(9);
		Assert.Equal(1, signal.HORN);
		Assert.Equal(Color.gray, s.light.renderer.material.color);
		// 119 frames after the tap HORN is still 1; ten more frames clear it and return the light
		// to white.
		Host.Frames(110);
		Assert.Equal(1, signal.HORN);
		Host.Frames(10);
		Assert.Equal(0, signal.HORN);
		Assert.Equal(Color.white, s.light.renderer.material.color);
	}

	[Fact]
	public void HornTakesNewPressOnlyInItsLastTwoTicks()
	{
		signal s = Host.Build<signal>();
		Host.Frame();
		Host.Tap(s.gameObject);
		// A press 88 frames into the horn is ignored, while one 98 frames in sounds a second time,
		// so new presses are accepted only near the end of the sounding.
		Host.Frames(88);
		Host.Tap(s.gameObject);
		Assert.Single(AudioSource.played);
		Host.Frames(10);
		Host.Tap(s.gameObject);
		Assert.Equal(2, AudioSource.played.Count);
	}

	[Fact]
	public void FastTruckKnocksObjectsLampAndCracksGlass()
	{
		// At 12.5 m/s the truck exceeds both the knock speed and the crack speed named in the next
		// test.
		CarControllerV2 car = Truck(45);
		Host.Fill(car.gameObject.AddComponent<DAMAGE>());
		STEKLO glass = Host.Build<STEKLO>();
		DESTROY_1 light = Host.Build<DESTROY_1>();
		DESTROY_2 heavy = Host.Build<DESTROY_2>();
		DESTROY_ST lamp = Host.Build<DESTROY_ST>();
		Host.Frame();
		// The truck is placed on each object for a single frame in turn, giving one entry per
		// object.
		foreach (MonoBehaviour hit in new MonoBehaviour[] { light, heavy, lamp })
		{
			car.transform.position = hit.transform.position;
			Host.Frame();
		}
		// A knocked object is given a Rigidbody, and these masses tell the light object (50) from
		// the heavy one (550).
		Assert.Equal(50f, light.rigidbody.mass);
		Assert.Equal(550f, heavy.rigidbody.mass);
		Assert.Equal(50f, lamp.rigidbody.mass);
		Assert.False(lamp.LIGHT.activeSelf);
		Assert.False(lamp.SPRITE.activeSelf);
		// Every clone in the scene is measured from the lamp; it spawned exactly two effects, 2
		// and 6 units above itself.
		var effects = Host.Objects.Where(o => o.name.EndsWith("(Clone)")).Select(o => o.transform.position - lamp.transform.position);
		Assert.Equal(new[] { new Vector3(0, 2, 0), new Vector3(0, 6, 0) }, effects);
		// Three objects knocked give three damage counts, one for each.
		Assert.Equal(3, DAMAGE.DAMAGES1);
		Host.Frames(10);
		// The crack offset appears on the glass only after some frames have run.
		Assert.Equal(new Vector2(0.1f, 0.2f), glass.STEKLO2.mainTextureOffset);
	}

	[Theory]
	[InlineData(12f, false, 0)]
	[InlineData(36f, true, 1)]
	public void KnockNeedsSpeedFifteenAndCrackNeedsThirtyEight(float kmh, bool freed, int damages)
	{
		CarControllerV2 car = Truck(kmh);
		Host.Fill(car.gameObject.AddComponent<DAMAGE>());
		// Hidden first so the assert can tell whether the hit showed it.
		car.GetComponent<DAMAGE>().DAMAGE_LEVEL.SetActive(false);
		STEKLO glass = Host.Build<STEKLO>();
		DESTROY_1 post = Host.Build<DESTROY_1>();
		Host.Frame();
		car.transform.position = post.transform.position;
		Host.Frames(10);
		Assert.Equal(freed, post.rigidbody != null);
		Assert.Equal(damages, DAMAGE.DAMAGES1);
		Assert.Equal(damages > 0, car.GetComponent<DAMAGE>().DAMAGE_LEVEL.activeSelf);
		Assert.Equal(new Vector2(90, 90), glass.STEKLO2.mainTextureOffset);
		Assert.Equal(0, STEKLO.TRESHINA);
	}

	[Fact]
	public void KnockedLampSpawnsItsEffectsOnce()
	{
		CarControllerV2 car = Truck(45);
		DESTROY_ST lamp = Host.Build<DESTROY_ST>();
		Vector3 home = car.transform.position;
		Host.Frame();
		// Returning home between the two visits makes each one a fresh entry, yet COLIISION stays
		// 1 and only the first visit's two clones exist.
		for (int i = 0; i < 2; i++)
		{
			car.transform.position = lamp.transform.position;
			Host.Frame();
			car.transform.position = home;
			Host.Frame();
		}
		Assert.Equal(1, DESTROY_ST.COLIISION);
		Assert.Equal(2, Host.Objects.Count(o => o.name.EndsWith("(Clone)")));
	}

	[Fact]
	public void DamageCountsOnlyTheDrivenTrucksHits()
	{
		CarControllerV2 parked = Truck(0);
		parked.canControl = false;
		Host.Fill(parked.gameObject.AddComponent<DAMAGE>());
		GameObject log = Host.Box("log");
		// The moving body is the log, not the truck, and the struck truck has canControl cleared,
		// so the hit adds no damage.
		log.AddComponent<Rigidbody>().velocity = new Vector3(20, 0, 0);
		Host.Frame();
		log.transform.position = parked.transform.position;
		Host.Frame();
		Assert.Equal(0, DAMAGE.DAMAGES1);
	}

	[Fact]
	public void WheelsThrowDirtAndSnowWithSoundAboveTheirSpeeds()
	{
		// PUL and PARTICLES are both set here; ParticlesOffSpawnsNoDirtOrSnow leaves them unset
		// and expects no clones.
		PlayerPrefs.SetInt("PUL", 1);
		PlayerPrefs.SetInt("PARTICLES", 1);
		Truck(36);
		Zone<DIRTLINE>();
		dirt mud = Host.Build<dirt>();
		snow powder = Host.Build<snow>();
		snow_dirt slush = Host.Build<snow_dirt>();
		// After 201 frames at 10 m/s, all three wheel scripts have their sound on, with at least
		// 10 dirt clones at the mud wheel and some at the other two.
		Host.Frames(201);
		Assert.True(mud.dirt_sound.activeSelf);
		Assert.True(slush.dirt_sound.activeSelf);
		Assert.True(powder.dirt_sound.activeSelf);
		Assert.True(Spawned("dirts", mud) >= 10);
		Assert.True(Spawned("dirts", powder) > 0);
		Assert.True(Spawned("dirts", slush) > 0);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void NoDirtOnDirtLineOrInWater(bool water)
	{
		PlayerPrefs.SetInt("PUL", 1);
		CarControllerV2 car = Truck(36);
		MonoBehaviour zone = Zone<DIRTLINE>();
		// waterline needs PLAYER pointed at the truck; in the water case the truck is moved onto
		// the pool rather than the dirt line.
		if (water) { waterline pool = Zone<waterline>(); pool.PLAYER = car.gameObject; zone = pool; }
		dirt mud = Host.Build<dirt>();
		Host.Frame();
		car.transform.position = zone.transform.position;
		Host.Frames(60);
		// Inside either zone the wheel sound still plays but no dirt is cloned at the wheel.
		Assert.True(mud.dirt_sound.activeSelf);
		Assert.Equal(0, Spawned("dirts", mud));
	}

	[Fact]
	public void ParticlesOffSpawnsNoDirtOrSnow()
	{
		Truck(36);
		dirt mud = Host.Build<dirt>();
		snow powder = Host.Build<snow>();
		snow_dirt slush = Host.Build<snow_dirt>();
		Host.Frames(200);
		Assert.Equal(0, Spawned("dirts", mud) + Spawned("dirts", powder) + Spawned("dirts", slush));
	}

	[Fact]
	public void FastInSlowMotionZoneSlowsTimeWithBlurUntilLeaving()
	{
		CarControllerV2 car = Truck(36);
		Vector3 home = car.transform.position;
		sclow_mo zone = Zone<sclow_mo>();
		MotionBlur blur = zone.PCScript2 = Camera.main.gameObject.AddComponent<MotionBlur>();
		blur.enabled = false;
		Host.Frame();
		car.transform.position = zone.transform.position;
		Host.Frames(2);
		// At 10 m/s, two frames inside the zone bring the time scale to 0.7 and enable the blur;
		// one frame after leaving, both are undone.
		Assert.Equal(0.7f, Time.timeScale);
		Assert.True(blur.enabled);
		car.transform.position = home;
		Host.Frame();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(blur.enabled);
	}

	[Fact]
	public void SlowTruckInSlowMotionZoneKeepsTime()
	{
		CarControllerV2 car = Truck(20);
		sclow_mo zone = Zone<sclow_mo>();
		MotionBlur blur = zone.PCScript2 = Camera.main.gameObject.AddComponent<MotionBlur>();
		blur.enabled = false;
		Host.Frame();
		car.transform.position = zone.transform.position;
		Host.Frames(5);
		// At 20 km/h the zone leaves the time scale and blur untouched, so its speed threshold
		// lies between 20 and 36 km/h.
		Assert.Equal(1f, Time.timeScale);
		Assert.False(blur.enabled);
	}

	[Fact]
	public void RadioPlaysTracksOneAfterAnother()
	{
		music radio = Host.Build<music>();
		AudioSource source = radio.gameObject.AddComponent<AudioSource>();
		AudioClip[] tracks = { new AudioClip(), new AudioClip(), new AudioClip() };
		radio.TRACKS.clips = tracks;
		Host.Frame();
		// The first track is whatever the script picked, so later tracks are checked relative to
		// its index.
		int first = System.Array.IndexOf(tracks, source.clip);
		for (int i = 1; i <= 4; i++)
		{
			Assert.True(source.isPlaying);
			Host.Frames(3);
			// Each pass expects the current track to keep playing until Finish, then the next one
			// wrapping mod 3; starting at index 2, the order runs 2, 0, 1, 2, 0.
			Assert.Same(tracks[(first + i - 1) % 3], source.clip);
			source.Finish();
			Host.Frame();
			Assert.Same(tracks[(first + i) % 3], source.clip);
		}
	}

	[Fact]
	public void SmallMoversRollBarPlaneBorderFpsAndMirrorCamera()
	{
		AntiRollBar bar = Host.Build<AntiRollBar>();
		Rigidbody body = bar.gameObject.AddComponent<Rigidbody>();
		bar.WheelL.transform.position = new Vector3(-1, 0, 0);
		bar.WheelR.transform.position = new Vector3(1, 0, 0);
		// The two wheels rest at different ground heights (-0.56 and -0.68), so the bar pushes
		// them apart with opposite vertical forces.
		bar.WheelL.groundPoint = new Vector3(-1, -0.56f, 0);
		bar.WheelR.groundPoint = new Vector3(1, -0.68f, 0);
		sam plane = Host.Build<sam>();
		plane.xx = 7;
		plane.transform.position = new Vector3(12899.8f, 50, 0);
		granica_move1 border = Host.Build<granica_move1>();
		Host.Build<FPS>();
		ReflectionCameraControl mirrorCam = Host.Build<ReflectionCameraControl>();
		Camera cam = mirrorCam.gameObject.AddComponent<Camera>();
		Host.Box("mirror").AddComponent<MirrorReflection>();
		Host.Frames(51);
		// First recorded force is +2000 up, applied at the left wheel's position; the second is
		// -2000.
		Assert.Equal(2000, body.forces[0].Key.y, 0);
		Assert.Equal(bar.WheelL.transform.position, body.forces[0].Value);
		Assert.Equal(-2000, body.forces[1].Key.y, 0);
		// Over 51 frames the plane goes from x 12899.8 to about 11018, ending at y 110 and at z
		// equal to xx.
		Assert.Equal(11018, plane.transform.position.x, 0);
		Assert.Equal(new Vector2(110, 7), new Vector2(plane.transform.position.y, plane.transform.position.z));
		Assert.Equal(0.045f, border.OBJECT.GetTextureOffset("_MainTex").x, 4);
		Assert.Equal(new[] { "FPS = 50" }, GUILayout.labels);
		Assert.NotNull(cam.targetTexture);
		// The mirror camera renders into the shared reflection texture, and back-facing is left
		// unreverted.
		Assert.Same(MirrorReflection.m_ReflectionTexture, cam.targetTexture);
		Assert.False(GL.revertBackfacing);
	}
}
