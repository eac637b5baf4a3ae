// Each test starts from a known state: the game's statics and PlayerPrefs reset, PlayerPrefs' file in
// a temporary place, and what the game writes kept for the test to read.
using System;
using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest {
	protected readonly Player player = new Player();
	protected readonly StringWriter output = new StringWriter();

	static GameTest() {
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
	}

	protected GameTest() {
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		ResetStatics();
	}

	// As a new start of the program leaves them.
	protected static void ResetStatics() {
		arg.timerRate = 20;
		arg.haveAds = "Yes";
		arg.lang = "eng";
		arg.i = new arg.hero();
		arg.myGun = new arg.gun("Помповый дробовик", 5, 2, 0, 0);
		arg.myBag = new arg.bag("Потёртая сумка", 2, 0);
		arg.myArm = new arg.arm("Комбез", 0, 0, 0);
		radio.r = null;
		Advertisement.result = ShowResult.Finished;
	}

	// The main scene with a hero as character creation leaves one, all points spent.
	protected void OpenMain(string lang = "eng") {
		arg.lang = lang;
		arg.i.all = 0;
		arg.i.hp = arg.i.maxhp = 110;
		arg.i.hung = arg.i.thirst = 100;
		player.Open("Main");
	}

	protected void Play(params string[] lines) {
		foreach (var line in lines) player.Do(line);
	}

	protected string Text(string name) {
		return player.Find(name).GetComponent<Text>().text;
	}

	protected bool Shown(string name) {
		return player.Find(name).activeSelf;
	}

	protected float Alpha(string name) {
		return player.Find(name).GetComponent<Image>().color.a;
	}
}
