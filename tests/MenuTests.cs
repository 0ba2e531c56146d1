/*
 * Checks the menu items by colliding tagged bodies with them and reading which scene loaded, or
 * whether a quit was asked.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void MenuItemsLoadTheirSceneOnlyForTheirTag() {
		// A Player body is ignored, so the level is still the "Test" one loaded before each test.
		Collide(Script<Menu_Play>(), Body("Player"));
		Assert.Equal("Test", Application.loadedLevelName);

		Collide(Script<Menu_Play>(), Body("Commander"));
		Assert.Equal("Mode Select", Application.loadedLevelName);

		// Play answers a body tagged "Menu", not "Commander".
		Collide(Script<Play>(), Body("Menu"));
		Assert.Equal("Parte_01", Application.loadedLevelName);
	}

	[Fact]
	public void QuitIsAskedByTheCommanderOnly() {
		Menu_Quit quit = Script<Menu_Quit>();
		Collide(quit, Body("Player"));
		// quitRequested is static and loading a level does not clear it, so this is the only test
		// that may set it.
		Assert.False(Application.quitRequested);

		Collide(quit, Body("Commander"));
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SeasonSelectOpensCarSelect() {
		Collide(Script<Menu_Season01Play>(), Body("Commander"));
		Assert.Equal("Car Select 01", Application.loadedLevelName);
	}

	[Fact]
	public void CarSelectTriggerLoadsTheCarsLevel() {
		Enter(Script<Baja_Selected>(), Body("Commander"));
		Assert.Equal("Level 01 - Baja", Application.loadedLevelName);
	}

	[Fact]
	public void LevelPlayLoadsTheLevel() {
		Collide(Script<Level05SuvPlay>(), Body("Commander"));
		Assert.Equal("Level 05 - Suv", Application.loadedLevelName);
	}
}
