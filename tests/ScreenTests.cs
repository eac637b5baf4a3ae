// The main screen: tabs, status and perks, inventory, radio, labels, messages, buttons and links.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// These tests check what the main screen shows after taps, read through the named objects that
/// Wire creates.
/// </summary>
public class ScreenTests : GameTest {
	[Fact]
	public void ATabShowsItsPanelAndTitleAndTheTradeTabShowsTheTrader() {
		OpenMain("rus");
		// The test expects open3 to show panel obj[3] but to dim button but[2], so panel and
		// button indexes differ by one here.
		Play("SceneController.open3");
		Assert.Equal("Торговать", Text("SceneController.t"));
		Assert.Equal(Enumerable.Range(0, 8).Select(i => i == 3), Enumerable.Range(0, 8).Select(i => Shown($"SceneController.obj[{i}]")));
		Assert.Equal(Enumerable.Range(0, 7).Select(i => i == 2 ? 70 / 255f : 1f), Enumerable.Range(0, 7).Select(i => Alpha($"SceneController.but[{i}]")));
		Assert.True(Shown("SceneController.trader"));
		Assert.False(Shown("hero"));
		// While trading, the timer text is expected to say "Жми сюда". Back on the log tab, it
		// says "Ready" in the English set just before.
		Assert.Equal("Жми сюда", Text("research.timer_text"));
		arg.lang = "eng";
		Play("SceneController.open0");
		Assert.Equal("Event Log", Text("SceneController.t"));
		Assert.Equal((true, false, true), (Shown("hero"), Shown("SceneController.trader"), Shown("SceneController.obj[0]")));
		Assert.Equal("Ready", Text("research.timer_text"));
	}

	[Fact]
	public void StatusShowsTheHeroAndAFreePointRaisesAStat() {
		OpenMain("rus");
		arg.i.all = 1;
		arg.i.cups = 42;
		// One frame lets the scripts' Update write the labels before they are read.
		Play("wait 1");
		Assert.Equal(("ЗД: 110/110", "Крышки: 42", "Уровень: 1"), (Text("textUpdater.tUP[0]"), Text("textUpdater.tUP[6]"), Text("textUpdater.tPP[9]")));
		Assert.True(Shown("textUpdater.par[0]"));
		// The second tap finds no free point left, so the test expects i to stay at 1 while s
		// rises from 1 to 2 and maxhp from 110 to 120.
		Play("textUpdater.upS", "textUpdater.upI");
		Assert.Equal((2, 1, 120f, 0), (arg.i.s, arg.i.i, arg.i.maxhp, arg.i.all));
		Assert.False(Shown("textUpdater.par[0]"));
		var health = player.Find("textUpdater.hpS").GetComponent<Slider>();
		// Health keeps its value of 110 while its maximum rises to 120.
		Assert.Equal((110f, 120f), (health.value, health.maxValue));
		Assert.Equal("Вес: 2/9", Text("textUpdater.tUP[5]"));
	}

	[Fact]
	public void EachItemChangesTheStatsAsItsLabelSays() {
		OpenMain();
		arg.i.canned = arg.i.meat = arg.i.water = arg.i.med = arg.i.cola = arg.i.beer = 1;
		(arg.i.hp, arg.i.hung, arg.i.thirst, arg.i.rad) = (50, 50, 50, 20);
		// The six uses, one of each item, are expected to give health 90, max health 112, hunger
		// 65, thirst 60 and radiation 19.
		Play("inventory.use0", "inventory.use1", "inventory.use2", "inventory.use3", "inventory.use4", "inventory.use5");
		Assert.Equal((90f, 112f, 65, 60, 19), (arg.i.hp, arg.i.maxhp, arg.i.hung, arg.i.thirst, arg.i.rad));
		Assert.InRange(arg.i.exp, 15, 19);
		Assert.Equal("x0", Text("inventory.t[5]"));
		// Using an item when none is left is expected to play inventory.a[6], which is read from
		// the last "plays" line written.
		Play("inventory.use0");
		Assert.EndsWith("plays inventory.a[6]", output.ToString().TrimEnd().Split('\n').Last(l => l.StartsWith("plays")));
	}

	[Fact]
	public void HungerThirstAndHealthStayWithinTheirBoundsAndBeerCanLevelUp() {
		OpenMain();
		arg.i.canned = arg.i.med = arg.i.beer = 1;
		arg.i.hung = 95;
		arg.i.exp = 600;
		// Health is expected to cap at 110. The beer's exp on top of 600 is expected to pass 600 ×
		// 1 and give level 2 with one free point.
		Play("inventory.use5", "inventory.use0", "inventory.use3");
		Assert.Equal((110f, 85, 85), (arg.i.hp, arg.i.hung, arg.i.thirst));
		Assert.Equal((2, 0, 1), (arg.i.lvl, arg.i.exp, arg.i.all));
		Assert.Equal("Получен новый уровень", Text("messager.message"));
	}

	[Fact]
	public void TheRadioSilencesTheMusicWhileItPlays() {
		// Opening Loading first creates the music object that the test then expects to find in
		// Main.
		player.Open("Loading");
		OpenMain();
		Assert.False(Shown("radio.vk"));
		Play("radio.onRadio");
		// With the radio on, the test expects radio.r1 at volume 1 and the music at 0. With it
		// off, r1 is expected at 0 and the music at 0.7.
		Assert.Equal(("ON", 1f, 0f), (Text("radio.t"), player.Find("radio.r1").GetComponent<AudioSource>().volume, player.Find("music").GetComponent<AudioSource>().volume));
		Assert.True(Shown("radio.wave"));
		Play("radio.offRadio");
		Assert.Equal(("OFF", 0f, 0.7f), (Text("radio.t"), player.Find("radio.r1").GetComponent<AudioSource>().volume, player.Find("music").GetComponent<AudioSource>().volume));
		Assert.False(Shown("radio.wave"));
		// The community button is expected to be shown only in Russian.
		OpenMain("rus");
		Assert.True(Shown("radio.vk"));
	}

	[Fact]
	public void EnglishReplacesTheLabelsArmourItemsAndGunNames() {
		player.Open("MainScene");
		Assert.Equal("Start game", Text("caption"));
		OpenMain();
		Assert.Equal(("Power armor T-59", "Plasma rifle"), (Text("wearTranslate.n[5]"), Text("inventoryTranslate.gunN[11]")));
		Assert.Equal("[Hunger: +15; Health: +8;Thirst: -5]", Text("inventoryTranslate.t1[0]"));
		Assert.Equal("[Transportable weight: 1]\n[Armor: 1]\n[Feature: none]", Text("wearTranslate.d[0]"));
		Assert.Equal("Gun:\nPump shotgun(Damage:5;Weight:2)", Text("textUpdater.myGun"));
		arg.lang = "rus";
		player.Open("MainScene");
		Assert.Equal("Начать игру", Text("caption"));
		OpenMain("rus");
		// In Russian, the English names are expected to stay empty.
		Assert.Equal("", Text("wearTranslate.n[5]"));
	}

	[Fact]
	public void MessagesShowTheirTextAndThePanelHidesTheHeroUntilOk() {
		OpenMain();
		// The argument passes whole, spaces included, to the one-parameter method mf.
		Play("messager.mf Found a shelter");
		Assert.True(Shown("messager.m"));
		Assert.Equal("Found a shelter", Text("messager.message"));
		// Switching tabs is expected to close the message.
		Play("SceneController.open1");
		Assert.False(Shown("messager.m"));
		Play("Message.messager Careful out there");
		Assert.Equal("Careful out there", Text("Message.messageText"));
		Assert.Equal((true, false), (Shown("Message.messagePanel"), Shown("hero")));
		Play("Message.okey");
		Assert.Equal((false, true), (Shown("Message.messagePanel"), Shown("hero")));
	}

	[Fact]
	public void APressedButtonShrinksAndComesBack() {
		OpenMain();
		var button = player.Find("explore button").transform;
		// but0 is expected to shrink the button's scale to 0.87, and but1 to bring it back to 1.
		Play("button.but0");
		Assert.Equal(0.87f, button.localScale.x);
		Play("button.but1");
		Assert.Equal(1f, button.localScale.x);
	}

	[Fact]
	public void TheCommunityLinkOpensItsPage() {
		OpenMain("rus");
		Play("Links.vk");
		// The page address is read from the "opens" line written by the Application stub.
		Assert.Contains("opens https://vk.com/survivorcommunity", output.ToString());
	}
}
