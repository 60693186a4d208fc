/*
 * Drives one full menu path (start, Ural, free ride, day, sunny) and checks that GAME is requested
 * with each chosen static flag at 1. The assembly attribute runs every test class serially,
 * because the statics are shared.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuPlayTests
{
	public MenuPlayTests() { Host.Reset(); }

	[Fact]
	public void UralFreeRideDaySunnyRequestsGame()
	{
		Menu menu = Host.Build<Menu>();
		Host.Frame();
		Host.Tap(menu.Start_Game);
		Host.Tap(menu.LOCATION_URAL);
		Host.Tap(menu.FREERIDE);
		Host.Tap(menu.TIME_DAY);
		Host.Tap(menu.WEATHER_SUNNY);
		Assert.Equal("GAME", Host.LevelLoaded);
		Assert.Equal(1, Menu.LOCATION_URAL_SELECT);
		Assert.Equal(1, Menu.FREERIDE_MODE);
		Assert.Equal(1, Menu.TIME_DAY_SELECT);
		Assert.Equal(1, Menu.WEATHER_SUNNY_SELECT);
	}
}
