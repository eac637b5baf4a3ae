// Exploring the wasteland day by day, the lock it may bring and the rating prompt it leads to.
using System.Linq;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts from GameTest's reset state and drives the game only through typed lines.
/// </summary>
public class ExploreTests : GameTest {
	[Fact]
	public void ExploringPassesOneDayOnlyWhenTheCooldownIsOver() {
		// The log lines stored earlier are read back at load. After one day, the test expects the
		// help text and "a", "b", "c" each to move down a line, with "d" dropped.
		UnityEngine.PlayerPrefs.SetString("t1", "a");
		UnityEngine.PlayerPrefs.SetString("t2", "b");
		UnityEngine.PlayerPrefs.SetString("t3", "c");
		UnityEngine.PlayerPrefs.SetString("t4", "d");
		OpenMain();
		// With ammo at 100, the range of 91 to 93 asserted below means a day spends 7 to 9 ammo.
		arg.i.ammo = 100;
		var help = Text("research.t0");
		Play("research.researchWasteland");
		Assert.Equal(2, arg.i.day);
		Assert.StartsWith("[Day 1]  ", Text("research.t0"));
		Assert.Equal(new[] { help, "a", "b", "c" }, Enumerable.Range(1, 4).Select(i => Text($"research.t{i}")));
		Assert.InRange(arg.i.cups, 13, 170);
		Assert.InRange(arg.i.hp, 107, 110);
		Assert.InRange(arg.i.rad, 0, 1);
		Assert.InRange(arg.i.exp, 15, 18);
		Assert.InRange(arg.i.hung, 96, 98);
		Assert.InRange(arg.i.thirst, 96, 98);
		Assert.InRange(arg.i.ammo, 91, 93);
		// Right after a day, the timer text holds the remaining cooldown as a number.
		var cooldown = float.Parse(Text("research.timer_text"));
		Play("research.researchWasteland");
		Assert.Equal(2, arg.i.day);
		Assert.True(float.Parse(Text("research.timer_text")) < cooldown);
		// Fifty frames of 0.02 s make one second of game time, which is enough for the cooldown to
		// end.
		Play("wait 50");
		Assert.Equal("Ready", Text("research.timer_text"));
		Play("research.researchWasteland");
		Assert.Equal(3, arg.i.day);
	}

	[Fact]
	public void OverweightBlocksTheDayWithItsNote() {
		OpenMain("rus");
		arg.i.canned = 20;
		Play("wait 1", "research.researchWasteland");
		Assert.Equal("Слишком тяжело. Рюкзак переполнен.", Text("research.t0"));
		// The overweight day leaves both the day count and the cans unchanged.
		Assert.Equal((1, 20), (arg.i.day, arg.i.canned));
	}

	[Fact]
	public void StarvingCostsThreeHealthEveryDay() {
		OpenMain();
		// A hundred slots keep the carried weight from blocking any of the days.
		arg.myBag.slots = 100;
		foreach (var lang in new[] { "eng", "rus" }) {
			arg.lang = lang;
			arg.i.hp = 110;
			arg.i.hung = 0;
			for (int day = 0; day < 10; day++) {
				// Radiation is reset each day so that it does not build up over the ten days.
				arg.i.rad = 0;
				Play("research.researchWasteland", "wait 60");
			}
			// A day costs 0 to 3 health and starving 3 more, so ten days cost 30 only if every roll is 0.
			Assert.InRange(arg.i.hp, 110 - 60, 110 - 31);
		}
	}

	[Fact]
	public void LevelUpNeedsMoreThanSixHundredTimesTheLevelAndRefillsHealth() {
		OpenMain();
		// An exp of 700 at level 2 is not above 600 × 2 = 1200, so no level is gained.
		arg.i.lvl = 2;
		arg.i.exp = 700;
		Play("research.researchWasteland", "wait 50");
		Assert.Equal(2, arg.i.lvl);
		// 1190 plus the day's 15 to 18 exp passes 1200. The test expects level 3, exp reset to 0,
		// one free point and health refilled to 110.
		arg.i.exp = 1190;
		arg.i.hp = 50;
		Play("research.researchWasteland");
		Assert.Equal((3, 0, 1, 110f), (arg.i.lvl, arg.i.exp, arg.i.all, arg.i.hp));
		Assert.True(Shown("messager.m"));
		Assert.Equal("Level UP", Text("messager.message"));
		Assert.True(Shown("textUpdater.par[0]"));
	}

	[Fact]
	public void TheLockSweepsAndStoppingItInTheWindowPays() {
		OpenMain();
		Play("breakingLock.breakEvent");
		Assert.True(Shown("breakingLock.breakPanel"));
		Assert.False(Shown("hero"));
		var slider = player.Find("breakingLock.breakSlider").GetComponent<Slider>();
		// After one frame, the value set to 99 is expected at 97.4. After 0 and then 45, over two
		// frames, it is expected at 47.6.
		Play("breakingLock.breakSlider 99");
		Assert.Equal(97.4f, slider.value, 3);
		Play("breakingLock.breakSlider 0", "breakingLock.breakSlider 45");
		Assert.Equal(47.6f, slider.value, 3);
		// With a set to 11, one more frame is expected to move the value from 47.6 to 49.2.
		arg.i.a = 11;
		Play("wait 1");
		Assert.Equal(49.2f, slider.value, 3);
		Play("breakingLock.breakLock");
		Assert.InRange(arg.i.cups, 90, 152);
		Assert.Equal($"[Day 1]  I successfully cracked this lock. Caps [{arg.i.cups}].", Text("research.t0"));
		// The panel is expected to stay through 49 more frames and to be gone after 51.
		Play("wait 49");
		Assert.True(Shown("breakingLock.breakPanel"));
		Play("wait 2");
		Assert.False(Shown("breakingLock.breakPanel"));
		Assert.True(Shown("hero"));
	}

	[Fact]
	public void OnlyAStopBetweenTheBoundsOpensTheLock() {
		OpenMain("rus");
		arg.i.a = 27;
		// With a set to 27, set values of 44.6 and 52.9 are expected to open the lock, and 44.5
		// and 53 are expected to fail.
		foreach (var (value, opened) in new[] { (44.5f, false), (44.6f, true), (52.9f, true), (53f, false) }) {
			Play("breakingLock.breakSlider " + value, "breakingLock.breakLock");
			var note = opened ? "Я успешно взломал этот замок." : "Этот замок мне не по зубам.";
			Assert.StartsWith("[День 1]  " + note, Text("research.t0"));
		}
	}

	[Fact]
	public void RatingFollowsTheMarkOpensTheStoreFromFourAndNeverComesBack() {
		OpenMain();
		// Lowering timerRate from its reset value of 20 to 3 makes the prompt appear after this
		// day.
		arg.timerRate = 3;
		Play("research.researchWasteland");
		Assert.True(Shown("Marks.rateObj"));
		Assert.False(Shown("hero"));
		Play("Marks.mark3");
		Assert.Equal("So-so", Text("Marks.t1"));
		// A mark of 3 is expected to leave three stars at full alpha and the last two at 70/255.
		Assert.Equal(new[] { 1f, 1f, 1f, 70 / 255f, 70 / 255f }, Enumerable.Range(0, 5).Select(i => Alpha($"Marks.star[{i}]")));
		Play("Marks.mark4", "Marks.rate");
		// The stub's Application.OpenURL writes the "opens" line that this assertion reads.
		Assert.Contains("opens https://play.google.com/store/apps/details", output.ToString());
		Assert.False(Shown("Marks.rateObj"));
		Assert.True(Shown("hero"));
		Play("wait 60", "research.researchWasteland", "wait 60");
		Assert.False(Shown("Marks.rateObj"));
		// After two more days, the prompt stays away while timerRate keeps falling.
		Assert.True(arg.timerRate < -2);
	}

	[Fact]
	public void RatingBelowFourThanksWithoutTheStore() {
		OpenMain("rus");
		Play("Marks.mark2");
		Assert.Equal("Плохо", Text("Marks.t1"));
		Play("Marks.rate");
		Assert.Equal("[День 1]  Спасибо за ваш отзыв :)", Text("research.t0"));
		// A mark below 4 thanks the player in the log and opens no page.
		Assert.DoesNotContain("opens", output.ToString());
	}
}
