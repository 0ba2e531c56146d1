/*
 * Checks the level scripts against a key counter built as the game's UI holds it, a "KeyCounter"
 * object under "UIContainer". Keys raise it when a player touches them, and zones load a scene,
 * some only once enough keys are counted.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest {
	static GUIText KeyCounter(string text) {
		GameObject uiContainer = new GameObject("UIContainer");
		GUIText counter = new GameObject("KeyCounter").AddComponent<GUIText>();
		counter.transform.parent = uiContainer.transform;
		counter.text = text;
		return counter;
	}

	static CollectibleScript Key() {
		CollectibleScript key = Script<CollectibleScript>();
		key.gameObject.AddComponent<AudioSource>().clip = new AudioClip();
		Send(key, "Start");
		return key;
	}

	[Fact]
	public void PlayerTouchingAKeyCountsItDestroysItAndPlaysItsSound() {
		GUIText counter = KeyCounter("00");
		CollectibleScript key = Key();

		// An untagged body leaves the count alone.
		Enter(key, Body("Untagged"));
		Assert.Equal("00", counter.text);

		Enter(key, Body("Player"));
		Assert.Equal("01", counter.text);
		Assert.Null(GameObject.Find("CollectibleScript"));
		Assert.False(key.gameObject);
		// Destroy keeps the key's components reachable, so its clip can still be compared; the
		// sound plays from a separate object that outlives the key.
		AudioSource sound = GameObject.Find("One shot audio").audio;
		Assert.Same(key.audio.clip, sound.clip);
		Assert.True(sound.isPlaying);
	}

	[Fact]
	public void NegativeKeyCountGetsNoLeadingZero() {
		GUIText counter = KeyCounter("-2");
		Enter(Key(), Body("Player"));
		// -2 plus one is written as "-1", with no zero padding.
		Assert.Equal("-1", counter.text);
	}

	[Fact]
	public void FinishZoneWinsOnlyWithEnoughKeys() {
		GUIText counter = KeyCounter("03");
		GameObject player = Body("Player");
		Level01BajaWin zone = Script<Level01BajaWin>();
		Send(zone, "Start");

		// Three keys are one short, so the level stays "Test" and the scene, counter included,
		// lives on for the second entry.
		Enter(zone, player);
		Assert.Equal("Test", Application.loadedLevelName);

		counter.text = "04";
		Enter(zone, player);
		Assert.Equal("Level 01 Baja Win", Application.loadedLevelName);
	}

	[Fact]
	public void GateOpensAtItsOwnRequiredKeys() {
		KeyCounter("02");
		GateCode gate = Script<GateCode>();
		gate.requiredKeys = 2;
		Enter(gate, Body("Player"));
		Assert.Equal("Parte_02", Application.loadedLevelName);
	}

	[Fact]
	public void FailZonesLoadTheirScenesForThePlayer() {
		Enter(Script<MissingCheck01Baja>(), Body("Player"));
		Assert.Equal("Level 01 Baja Lose", Application.loadedLevelName);

		Collide(Script<MissingTime>(), Body("Player"));
		Assert.Equal("Stage 01 No Time", Application.loadedLevelName);
	}
}
