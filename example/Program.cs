// One drive, with this program doing the engine's part: it builds each scene's objects and sends
// the messages in the order the drive would.
using System;
using UnityEngine;

// Car select: the Commander enters the Baja's trigger.
GameObject commander = new GameObject("Commander");
commander.tag = "Commander";
Collider pointer = commander.AddComponent<Collider>();
GameObject baja = new GameObject("Baja");
baja.AddComponent<Baja_Selected>();
baja.SendMessage("OnTriggerEnter", pointer);

// The level it loads: four keys to collect before the finish zone lets the car win.
GameObject uiContainer = new GameObject("UIContainer");
GameObject keyCounter = new GameObject("KeyCounter");
keyCounter.transform.parent = uiContainer.transform;
GUIText counter = keyCounter.AddComponent<GUIText>();
counter.text = "00";
GameObject player = new GameObject("Player");
player.tag = "Player";
Collider car = player.AddComponent<Collider>();
GameObject finish = new GameObject("Finish");
finish.AddComponent<Level01BajaWin>();
finish.SendMessage("Start");
GameObject[] keys = new GameObject[4];
for (int i = 0; i < keys.Length; i++) {
	keys[i] = new GameObject("Key " + (i + 1));
	keys[i].AddComponent<AudioSource>().clip = new AudioClip();
	keys[i].AddComponent<CollectibleScript>();
	keys[i].SendMessage("Start");
}
Report();

foreach (GameObject key in keys) {
	if (key == keys[3]) {
		// The finish zone, one key short: nothing loads.
		finish.SendMessage("OnTriggerEnter", car);
		Report();
	}
	key.SendMessage("OnTriggerEnter", car);
	Report();
}
finish.SendMessage("OnTriggerEnter", car);
Report();

void Report() {
	Console.WriteLine("Level: " + Application.loadedLevelName + ", keys: " + counter.text);
}
