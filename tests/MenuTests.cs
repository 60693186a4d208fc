/*
 * Tests of the main menu's Menu and LANGUAGE scripts, reaching Menu's public GameObject fields by
 * name through reflection. Scene builds Menu, moves each panel's items under the panel's first
 * object and hides that panel, then joins LANGUAGE to the same RUS and ENG buttons and runs a
 * frame. Tap presses names in order and stops once a level is requested. Restart rebuilds the
 * scene but keeps PlayerPrefs, so first-start and later-start behaviour can be compared. Choice
 * folds the static selection flags into one string, and ClearStatics zeroes those flags, since
 * statics outlive each test instance.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Set by Scene and replaced on every Restart, so each test reads the Menu built last.
	/// </summary>
	Menu m;
	LANGUAGE lang;

	// The menu scene's panels (first name) and what sits on them; every panel starts hidden.
	// A name ending in '_' stands for every field of Menu starting with it.
	static readonly string[][] Panels =
	{
		new[] { "LOCATION_background", "LOCATION_URAL", "LOCATION_SYBERIA", "LOCATION_KAMCHATKA", "LOCATION_back_button", "SYBERIA_LOCK", "KAMJATKA_LOCK", "SHOW_SYBERIA_BUY", "KAMJATKA_BUY" },
		new[] { "SHOW_SYBERIA_BUY", "BUY1_" }, new[] { "KAMJATKA_BUY", "BUY2_" },
		new[] { "AREA_Background", "FREERIDE", "SEARCH", "ORIENT", "MORE_AREA", "AREA_back", "MORE_AREA_BACk", "dostavka", "PARKING", "CAREER" },
		new[] { "dostavka", "dostavka_MESH" }, new[] { "PARKING", "PARKING_mesh" }, new[] { "CAREER", "CAREER_mesh" },
		new[] { "TIME_back", "TIME_DAY", "TIME_NIGHT", "TIME_REALITME", "TIME_back_button" },
		new[] { "WEATHER_back", "WEATHER_SUNNY", "WEATHER_FOG", "WEATHER_RAIN", "WEATHER_SNOW", "WEATHER_back_button" },
		new[] { "OPTIONS_Background", "OPTIONS_QUALITY_", "OPTIONS_VIEW_", "OPTIONS_CONTROL_", "OPTIONS_PA_", "OPTIONS_BLUR_", "OPTIONS_GLOW_", "OPTIONS_COLORFX_", "OPTIONS_MORE" },
		new[] { "OPTIONS_MORE_BACKGROUND", "OPTIONS_SOUND_VOLUME_", "OPTIONS_SUTKI_", "OPTIONS_PUL_", "OPTIONS_ANIMAL_", "OPTIONS_RADIO_", "OPTIONS_2_BACK" },
		new[] { "OPTIONS_back" }, new[] { "MORE_AREA_BACk" }, new[] { "MONEY1" }, new[] { "MONEY2" }, new[] { "MONEY3" },
	};

	public MenuTests()
	{
		Host.Reset();
		ClearStatics();
	}

	/// <summary>
	/// Zeroes the choice, mode and reward statics left by earlier tests. Quality is set to
	/// Fantastic, which differs from both Good and Fast, so a test can tell whether start applied
	/// GRAPHICS.
	/// </summary>
	static void ClearStatics()
	{
		Menu.FREERIDE_MODE = Menu.SEARCH_MODE = Menu.ORIENT_MODE = Menu.RAND_PARKING = 0;
		Menu.LOCATION_URAL_SELECT = Menu.LOCATION_SYBERIA_SELECT = Menu.LOCATION_KAMCHATKA_SELECT = 0;
		Menu.TIME_DAY_SELECT = Menu.TIME_NIGHT_SELECT = Menu.TIME_REALITME_SELECT = 0;
		DOSTAVKA_MODE.DOSTAVKA_MODES = PARKOVKA_MODE.PARKOVKA_MODES = Career.CARRER_MODE = 0;
		ORIENTATION.MONEY_ADD = DOSTAVKA_MODE.MONEY_ADDS = PARKOVKA_MODE.MONEY_ADDS = 0;
		QualitySettings.currentLevel = QualityLevel.Fantastic;
	}

	/// <summary>
	/// Looks up a Menu field by exact name. An unknown name makes GetField return null, and the
	/// GetValue call then throws, so a misspelt name fails the test at once.
	/// </summary>
	GameObject G(string name) { return (GameObject)typeof(Menu).GetField(name).GetValue(m); }

	IEnumerable<GameObject> All(string name)
	{
		// A name ending in '_' is matched as a prefix: "BUY1_" selects every GameObject field
		// starting with it, such as BUY1_YES and BUY1_NO. Any other name matches at most one
		// field.
		return typeof(Menu).GetFields().Where(f => f.FieldType == typeof(GameObject) && (name.EndsWith("_") ? f.Name.StartsWith(name) : f.Name == name)).Select(f => (GameObject)f.GetValue(m));
	}

	/// <summary>The menu scene: Menu with its panels, LANGUAGE joined on the same RUS and ENG buttons; Start run.</summary>
	void Scene()
	{
		m = Host.Build<Menu>();
		foreach (string[] p in Panels)
		{
			// Every name after the first becomes a child of the row's panel, so hiding the panel
			// hides them. A name that is a panel in a later row, such as SHOW_SYBERIA_BUY, keeps
			// this parent and is hidden itself, which nests its own items two levels deep.
			foreach (string child in p.Skip(1)) foreach (GameObject c in All(child)) c.transform.parent = G(p[0]).transform;
			G(p[0]).SetActive(false);
		}
		lang = Host.Build<LANGUAGE>();
		// LANGUAGE gets Menu's own RUS and ENG objects, so a single tap reaches both scripts.
		lang.RUS = m.RUS;
		lang.ENG = m.ENG;
		// One frame, so both scripts have acted on the saved prefs before any assert.
		Host.Frame();
	}

	/// <summary>Back to the menu later: the scene loaded again, PlayerPrefs kept.</summary>
	void Restart()
	{
		// A frame passes between the load request and the new Scene; PlayerPrefs is not cleared,
		// so keys written by the first run are read as a later start.
		Application.LoadLevel("Menu");
		Host.Frame();
		Scene();
	}

	/// <summary>Taps each named object, a frame between taps as a player's fingers leave, until a level is requested.</summary>
	void Tap(string names)
	{
		foreach (string n in names.Split(' '))
		{
			Host.Tap(G(n));
			// Stops at the first tap that requests a level: the names after it are never tapped,
			// and no frame runs after the request.
			if (Host.LevelLoaded != null) return;
			Host.Frame();
		}
	}

	bool On(string name) { return G(name).activeSelf; }

	static int[] Prefs(params string[] keys) { return keys.Select(k => PlayerPrefs.GetInt(k)).ToArray(); }

	/// <summary>
	/// Joins the digits in order, so Flags(0, 1, 0) gives "010". The expected strings therefore
	/// rely on every flag being 0 or 1.
	/// </summary>
	static string Flags(params int[] v) { return string.Concat(v); }

	static string Choice()
	{
		// The four groups follow the field order given. For example, "001|00001|001|0000" is the
		// third location, the parking mode, the realtime choice and no weather.
		return Flags(Menu.LOCATION_URAL_SELECT, Menu.LOCATION_SYBERIA_SELECT, Menu.LOCATION_KAMCHATKA_SELECT) + "|"
			+ Flags(Menu.FREERIDE_MODE, Menu.SEARCH_MODE, Menu.ORIENT_MODE, DOSTAVKA_MODE.DOSTAVKA_MODES, PARKOVKA_MODE.PARKOVKA_MODES) + "|"
			+ Flags(Menu.TIME_DAY_SELECT, Menu.TIME_NIGHT_SELECT, Menu.TIME_REALITME_SELECT) + "|"
			+ Flags(Menu.WEATHER_SUNNY_SELECT, Menu.WEATHER_FOG_SELECT, Menu.WEATHER_RAIN_SELECT, Menu.WEATHER_SNOW_SELECT);
	}

	void Unlocked()
	{
		// The first Scene runs the first-start defaults, which lock both regions with 1. The 0s
		// written next are read by the restarted scene as a later start.
		Scene();
		PlayerPrefs.SetInt("SYBERIA", 0);
		PlayerPrefs.SetInt("KAMCHATKA", 0);
		Restart();
	}

	// ---------- what a player does in the menu

	[Fact]
	public void FirstStartGivesCoinsDefaultsLocksAndAppliesThem()
	{
		Scene();
		Assert.Equal(1000, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(new[] { 1, 1, 0 }, Prefs("SYBERIA", "KAMCHATKA", "LANGUAGE"));
		// The first-start defaults, listed in the same order as the keys.
		Assert.Equal(new[] { 0, 1, 1, 1, 1, 0, 0, 0, 1, 1, 1, 1 }, Prefs("CONTROLS", "GRAPHICS", "VIEW", "PARTICLES", "GLOW", "BLUR", "COLORFX", "PUL", "SUTKI", "ANIMALS", "SOUND_VOLUME", "SOUND_RADIO"));
		// SOUND_VOLUME 1 gives 0.6. The later-start test shows that 0 gives 0.3.
		Assert.Equal(0.6f, AudioListener.volume);
		// GRAPHICS 1 maps to Good; 0 maps to Fast in the later-start test, and 2 to Beautiful in
		// the options test.
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Assert.True(On("OPTIONS_CONTROL_WHEEL") && On("OPTIONS_PA_ON") && On("OPTIONS_GLOW_ON") && On("OPTIONS_BLUR_OFF") && On("OPTIONS_ANIMAL_ON") && On("OPTIONS_SOUND_VOLUME_MED") && On("OPTIONS_RADIO_ON"));
		Assert.False(On("OPTIONS_CONTROL_ARROWS") || On("OPTIONS_CONTROL_ACC") || On("OPTIONS_PA_OFF") || On("OPTIONS_BLUR_ON") || On("OPTIONS_SOUND_VOLUME_LOW") || On("OPTIONS_SOUND_VOLUME_HIGH"));
	}

	[Fact]
	public void LaterStartShowsAndAppliesSavedOptionsWithoutNewCoins()
	{
		Scene();
		// CONTROLS 2 and the rest 0 all differ from the defaults, so the buttons shown after the
		// restart prove that it read them.
		foreach (string k in new[] { "CONTROLS", "GRAPHICS", "SOUND_VOLUME", "ANIMALS" }) PlayerPrefs.SetInt(k, k == "CONTROLS" ? 2 : 0);
		Restart();
		// Still 1000: the coins are granted on first start only.
		Assert.Equal(1000, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(0.3f, AudioListener.volume);
		Assert.Equal(QualityLevel.Fast, QualitySettings.currentLevel);
		Assert.True(On("OPTIONS_CONTROL_ACC") && On("OPTIONS_SOUND_VOLUME_LOW") && On("OPTIONS_ANIMAL_OFF"));
		Assert.False(On("OPTIONS_CONTROL_WHEEL") || On("OPTIONS_SOUND_VOLUME_MED") || On("OPTIONS_ANIMAL_ON"));
	}

	[Fact]
	public void LanguageTapSavesAndSwitchesMenusAndCaptions()
	{
		Scene();
		Tap("RUS");
		Host.Frames(20);
		Assert.Equal(1, PlayerPrefs.GetInt("LANGUAGE"));
		Assert.True(lang.RUS_MENU.activeSelf && lang.RUS_CAM.activeSelf && !lang.ENG_MENU.activeSelf && !lang.ENG_CAM.activeSelf);
		// The RUS button is white while Russian is active; the ENG tap below turns it gray.
		Assert.Equal(Color.white, m.RUS.renderer.material.color);
		// A restart shows that the saved language is read back and applied.
		Restart();
		Host.Frames(20);
		Assert.True(lang.RUS_MENU.activeSelf && !lang.ENG_MENU.activeSelf);
		Tap("ENG");
		Host.Frames(20);
		Assert.Equal(0, PlayerPrefs.GetInt("LANGUAGE"));
		Assert.True(lang.ENG_MENU.activeSelf && lang.ENG_CAM.activeSelf && !lang.RUS_MENU.activeSelf && !lang.RUS_CAM.activeSelf);
		Assert.Equal(Color.gray, m.RUS.renderer.material.color);
	}

	/// <summary>
	/// Each case taps a full path and expects the region's level: URAL gives GAME, SYBERIA gives
	/// GAME_SNOW and KAMCHATKA gives GAME_KAM. The last case ends at TIME_REALITME, so a realtime
	/// choice requests the level without a weather tap and leaves all four weather flags at 0.
	/// </summary>
	[Theory]
	[InlineData("LOCATION_SYBERIA SEARCH TIME_NIGHT WEATHER_SNOW", "GAME_SNOW", "010|01000|010|0001", false)]
	[InlineData("LOCATION_KAMCHATKA ORIENT TIME_DAY WEATHER_RAIN", "GAME_KAM", "001|00100|100|0010", false)]
	[InlineData("LOCATION_URAL MORE_AREA dostavka_MESH TIME_NIGHT WEATHER_FOG", "GAME", "100|00010|010|0100", false)]
	[InlineData("LOCATION_SYBERIA MORE_AREA PARKING_mesh TIME_DAY WEATHER_FOG", "GAME_SNOW", "010|00001|100|0100", true)]
	[InlineData("LOCATION_KAMCHATKA MORE_AREA PARKING_mesh TIME_REALITME", "GAME_KAM", "001|00001|001|0000", true)]
	public void PlayFlowRequestsTheRegionsSceneWithTheChoice(string taps, string level, string choice, bool parks)
	{
		Unlocked();
		Tap("Start_Game " + taps);
		Assert.Equal(level, Host.LevelLoaded);
		Assert.Equal(choice, Choice());
		// RAND_PARKING must fall in 1..5 for parking only; other modes leave the 0 set by
		// ClearStatics.
		Assert.InRange(Menu.RAND_PARKING, parks ? 1 : 0, parks ? 5 : 0);
	}

	[Fact]
	public void BackButtonsStepBack()
	{
		Scene();
		// Location back restores the main buttons. MORE_AREA_BACk returns to the first mode page,
		// AREA_back and TIME_back_button go straight to the main menu, and WEATHER_back_button
		// returns to the time screen.
		Tap("Start_Game LOCATION_back_button");
		Assert.True(On("Start_Game") && On("RUS") && On("ENG") && !On("LOCATION_background"));
		Tap("Start_Game LOCATION_URAL MORE_AREA");
		Assert.True(On("dostavka") && !On("FREERIDE"));
		Tap("MORE_AREA_BACk");
		Assert.True(On("FREERIDE") && !On("dostavka"));
		Tap("AREA_back");
		Assert.True(On("Start_Game") && On("RUS") && !On("AREA_Background"));
		Tap("Start_Game LOCATION_URAL FREERIDE TIME_DAY WEATHER_back_button");
		Assert.True(On("TIME_back") && !On("WEATHER_back"));
		Tap("TIME_back_button");
		Assert.True(On("Start_Game") && On("RUS") && On("ENG") && !On("TIME_back"));
		// No back button may request a level.
		Assert.Null(Host.LevelLoaded);
	}

	[Theory]
	[InlineData("SYBERIA_LOCK BUY1_YES", "LOCATION_SYBERIA", "SYBERIA", 5000)]
	[InlineData("KAMJATKA_LOCK BUY2_YES", "LOCATION_KAMCHATKA", "KAMCHATKA", 10000)]
	public void BuyingARegionOpensItForItsPrice(string buy, string region, string key, int price)
	{
		Scene();
		// Price plus 300, so 300 left (for example 5300 - 5000) shows that exactly the price was
		// taken.
		PlayerPrefs.SetInt("MONEY", price + 300);
		// Tapping the region right after buying must open the mode screen, so the unlock works
		// without a restart.
		Tap("Start_Game " + buy + " " + region);
		Assert.Equal(300, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(0, PlayerPrefs.GetInt(key));
		Assert.True(On("AREA_Background") && !On("LOCATION_background"));
		Assert.Equal(region == "LOCATION_SYBERIA" ? "010" : "001", Flags(Menu.LOCATION_URAL_SELECT, Menu.LOCATION_SYBERIA_SELECT, Menu.LOCATION_KAMCHATKA_SELECT));
	}

	[Theory]
	[InlineData("SYBERIA_LOCK BUY1_YES", 4999)]
	[InlineData("KAMJATKA_LOCK BUY2_YES", 9999)]
	public void BuyButtonIsGreyExactlyWhenItsTapBuysNothing(string buy, int money)
	{
		Scene();
		PlayerPrefs.SetInt("MONEY", money);
		Tap("Start_Game " + buy);
		// buy.Split(' ')[1] is the YES button; one coin short, it turns gray and the tap takes
		// nothing.
		Assert.Equal(Color.gray, G(buy.Split(' ')[1]).renderer.material.color);
		Assert.Equal(money, PlayerPrefs.GetInt("MONEY"));
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndALockedRegionCantBePicked()
	{
		Scene();
		PlayerPrefs.SetInt("MONEY", 4000);
		// 4000 covers neither region's price, so the YES button goes gray and both the popup and
		// the lock stay.
		Tap("Start_Game SYBERIA_LOCK BUY1_YES");
		Assert.Equal(Color.gray, m.BUY1_YES.renderer.material.color);
		Assert.True(On("SHOW_SYBERIA_BUY") && On("SYBERIA_LOCK"));
		Tap("BUY1_NO");
		Assert.False(On("SHOW_SYBERIA_BUY"));
		// Tapping locked regions keeps the location screen open and sets no location flag.
		Tap("LOCATION_SYBERIA LOCATION_KAMCHATKA");
		Assert.Equal(4000, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(new[] { 1, 1 }, Prefs("SYBERIA", "KAMCHATKA"));
		Assert.True(On("LOCATION_background") && !On("AREA_Background"));
		Assert.Equal(0, Menu.LOCATION_SYBERIA_SELECT + Menu.LOCATION_KAMCHATKA_SELECT);
	}

	[Fact]
	public void OptionsFirstPageStepsSavesAndAppliesQualityOnClose()
	{
		Scene();
		// Each tap moves one step from the first-start defaults: GRAPHICS 1 to 2, VIEW 1 to 2,
		// CONTROLS 0 to 1 to 2, PARTICLES 1 to 0, BLUR 0 to 1, GLOW 1 to 0, COLORFX 0 to 1.
		Tap("Options OPTIONS_QUALITY_VPRAVO OPTIONS_VIEW_VPRAVO OPTIONS_CONTROL_VPRAVO OPTIONS_CONTROL_VPRAVO OPTIONS_PA_VLEVO OPTIONS_BLUR_VPRAVO OPTIONS_GLOW_VLEVO OPTIONS_COLORFX_VPRAVO");
		Assert.Equal(new[] { 2, 2, 2, 0, 1, 0, 1 }, Prefs("GRAPHICS", "VIEW", "CONTROLS", "PARTICLES", "BLUR", "GLOW", "COLORFX"));
		Assert.True(On("OPTIONS_QUALITY_HIGH") && On("OPTIONS_VIEW_HIGH") && On("OPTIONS_CONTROL_ACC") && On("OPTIONS_PA_OFF") && On("OPTIONS_BLUR_ON") && On("OPTIONS_GLOW_OFF") && On("OPTIONS_COLORFX_ON"));
		Assert.False(On("OPTIONS_QUALITY_GOOD") || On("OPTIONS_VIEW_MED") || On("OPTIONS_CONTROL_ARROWS") || On("OPTIONS_PA_ON") || On("OPTIONS_COLORFX_OFF"));
		// Stepping quality only saves GRAPHICS; the level stays Good until OPTIONS_back applies 2
		// as Beautiful.
		Assert.Equal(QualityLevel.Good, QualitySettings.currentLevel);
		Tap("OPTIONS_back");
		Assert.Equal(QualityLevel.Beautiful, QualitySettings.currentLevel);
		Assert.True(On("Start_Game") && On("RUS") && !On("OPTIONS_Background") && !On("OPTIONS_back"));
	}

	[Fact]
	public void OptionsSecondPageStepsSavesAndGoesBack()
	{
		Scene();
		Tap("Options OPTIONS_MORE OPTIONS_SOUND_VOLUME_VLEVO OPTIONS_SUTKI_VPRAVO OPTIONS_PUL_VPRAVO OPTIONS_ANIMAL_VLEVO OPTIONS_RADIO_VLEVO");
		// From the defaults: SOUND_VOLUME 1 to 0, SUTKI 1 to 2, PUL 0 to 1, ANIMALS 1 to 0,
		// SOUND_RADIO 1 to 0. Unlike quality, the volume applies at once, as 0.3.
		Assert.Equal(new[] { 0, 2, 1, 0, 0 }, Prefs("SOUND_VOLUME", "SUTKI", "PUL", "ANIMALS", "SOUND_RADIO"));
		Assert.Equal(0.3f, AudioListener.volume);
		Assert.True(On("OPTIONS_SOUND_VOLUME_LOW") && On("OPTIONS_SUTKI_MED") && On("OPTIONS_PUL_ON") && On("OPTIONS_ANIMAL_OFF") && On("OPTIONS_RADIO_OFF"));
		Assert.False(On("OPTIONS_SOUND_VOLUME_MED") || On("OPTIONS_SUTKI_LOW") || On("OPTIONS_PUL_OFF") || On("OPTIONS_ANIMAL_ON") || On("OPTIONS_RADIO_ON"));
		Assert.True(On("OPTIONS_MORE_BACKGROUND") && !On("OPTIONS_Background"));
		Tap("OPTIONS_2_BACK");
		Assert.True(On("OPTIONS_Background") && !On("OPTIONS_MORE_BACKGROUND"));
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void RewardPopUpHidesTheMenuUntilTapped(int which)
	{
		// Each reward flag is a static that another scene can leave set. Scene plus one frame must
		// show the matching MONEY popup over a hidden main menu.
		if (which == 1) ORIENTATION.MONEY_ADD = 1;
		if (which == 2) DOSTAVKA_MODE.MONEY_ADDS = 1;
		if (which == 3) PARKOVKA_MODE.MONEY_ADDS = 1;
		Scene();
		Host.Frame();
		Assert.True(On("MONEY" + which));
		Assert.False(On("Start_Game") || On("RUS") || On("TO_GARAGE") || On("Options") || On("Exit"));
		Tap("MONEY" + which);
		// Tapping the popup clears all three reward flags, not only the one that was set.
		Assert.Equal(0, ORIENTATION.MONEY_ADD + DOSTAVKA_MODE.MONEY_ADDS + PARKOVKA_MODE.MONEY_ADDS);
		Assert.False(On("MONEY" + which));
		Assert.True(On("Start_Game") && On("RUS") && On("ENG") && On("TO_GARAGE") && On("Options") && On("Exit"));
	}

	[Theory]
	[InlineData("TO_GARAGE", "Garage")]
	[InlineData("Start_Game LOCATION_URAL MORE_AREA CAREER_mesh", "Career")]
	[InlineData("More", null)]
	[InlineData("Exit", null)]
	public void GarageCareerMoreAndExit(string taps, string level)
	{
		Scene();
		Tap(taps);
		Assert.Equal(level, Host.LevelLoaded);
		// A garage or career request shows exactly one GUI box, the one the tip test reads; More
		// and Exit show none.
		Assert.Equal(level == null ? 0 : 1, GUI.boxes.Count);
		// More opens one URL without requesting a level, and Exit counts one quit.
		Assert.Equal(taps == "More" ? 1 : 0, Application.openedURLs.Count);
		Assert.Equal(taps == "Exit" ? 1 : 0, Application.quits);
	}

	// ---------- rules those rest on

	[Theory]
	[InlineData("LOCATION_URAL", false)]
	[InlineData("LOCATION_SYBERIA", true)]
	public void WeatherAndCareerFollowTheRegion(string region, bool snow)
	{
		Unlocked();
		Tap("Start_Game " + region + " MORE_AREA");
		// Ural offers CAREER on the second mode page and rain on the weather screen; Syberia drops
		// CAREER and offers snow in place of rain.
		Assert.Equal(!snow, On("CAREER"));
		Tap("MORE_AREA_BACk FREERIDE TIME_NIGHT");
		Assert.Equal(snow, On("WEATHER_SNOW"));
		Assert.Equal(!snow, On("WEATHER_RAIN"));
	}

	// ---------- single steps and edge values

	[Fact]
	public void SutkiStepFromOneToZeroShowsOnlyVeryLow()
	{
		Scene();
		Tap("Options OPTIONS_MORE");
		// A direct tap with no frame after it: SUTKI goes 1 to 0, and the display must switch to
		// VERYLOW alone.
		Host.Tap(m.OPTIONS_SUTKI_VLEVO);
		Assert.Equal(0, PlayerPrefs.GetInt("SUTKI"));
		Assert.True(On("OPTIONS_SUTKI_VERYLOW"));
		Assert.False(On("OPTIONS_SUTKI_LOW"));
	}

	[Theory]
	[InlineData("FREERIDE", false)]
	[InlineData("MORE_AREA PARKING_mesh", true)]
	public void UralRainDrawsAParkingPlaceOnlyForParking(string mode, bool parks)
	{
		Scene();
		Tap("Start_Game LOCATION_URAL " + mode + " TIME_DAY WEATHER_RAIN");
		Assert.Equal("GAME", Host.LevelLoaded);
		Assert.Equal(1, Menu.WEATHER_RAIN_SELECT);
		// With the same Ural rain path, only the parking mode draws a place.
		Assert.InRange(Menu.RAND_PARKING, parks ? 1 : 0, parks ? 5 : 0);
	}

	[Fact]
	public void VolumeLevelTwoIsTheSameSteppedAndAtTheNextStart()
	{
		Scene();
		// Stepping right from the default 1 saves 2; the volume set by this step must equal the
		// one a later start applies for a saved 2.
		Tap("Options OPTIONS_MORE OPTIONS_SOUND_VOLUME_VPRAVO");
		float stepped = AudioListener.volume;
		Restart();
		Assert.Equal(2, PlayerPrefs.GetInt("SOUND_VOLUME"));
		Assert.Equal(AudioListener.volume, stepped);
	}

	[Fact]
	public void EscapeOnTheModeScreenBringsBackTheWholeMainMenu()
	{
		Scene();
		Tap("Start_Game LOCATION_URAL");
		// Escape on the mode screen must restore every main button, the garage and language
		// buttons included.
		Host.PressKey(KeyCode.Escape);
		Assert.False(On("AREA_Background"));
		Assert.True(On("Start_Game") && On("TO_GARAGE") && On("RUS") && On("ENG"));
	}

	[Fact]
	public void ParkingPlaceAndLoadingTipReachTheirLastValues()
	{
		HashSet<int> places = new HashSet<int>();
		HashSet<string> tips = new HashSet<string>();
		// Host is reset with each of sixty seeds. Over them, the parking place must take every
		// value 1..5 and the tip must reach SOVET10 at least once, so both draws cover their top
		// value.
		for (int seed = 1; seed <= 60; seed++)
		{
			Host.Reset(seed);
			ClearStatics();
			Scene();
			Tap("Start_Game LOCATION_URAL MORE_AREA PARKING_mesh TIME_REALITME");
			places.Add(Menu.RAND_PARKING);
			tips.Add(GUI.boxes.Single().name);
		}
		Assert.Equal(new[] { 1, 2, 3, 4, 5 }, places.OrderBy(p => p));
		Assert.Contains("SOVET10", tips);
	}
}
