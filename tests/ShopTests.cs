// The trader: consumables, guns and ammo, bags, armour, the shop's sections and begging.
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

public class ShopTests : GameTest {
	/// <summary>
	/// Takes the digits inside the final parentheses of a label's text, so "Buy(199)" gives 199;
	/// text without that ending makes the parse throw and the test fail.
	/// </summary>
	int Price(string label) {
		return int.Parse(Regex.Match(Text(label), @"\((\d+)\)$").Groups[1].Value);
	}

	[Fact]
	public void ConsumablesAreBoughtForTheShownPriceAndSoldForHalf() {
		OpenMain();
		arg.i.cups = 1000;
		var price = Price("shopRashodniki.buy[3]");
		// Only a range is asserted, so the test passes whatever price in that range the shop
		// shows.
		Assert.InRange(price, 177, 236);
		Assert.Equal($"Buy({price})", Text("shopRashodniki.buy[3]"));
		// The sell price is integer division, so a price of 199 shows "Sell(99)".
		Assert.Equal($"Sell({price / 2})", Text("shopRashodniki.cell[3]"));
		Play("shopRashodniki.buyMed");
		Assert.Equal((1, 1000 - price), (arg.i.med, arg.i.cups));
		Assert.Equal("x1", Text("shopRashodniki.t[3]"));
		Play("shopRashodniki.cellMed");
		// With a price of 200, buying leaves 800 caps and selling adds back 100, giving 900.
		Assert.Equal((0, 1000 - price + price / 2), (arg.i.med, arg.i.cups));
		// A second sale with no medkits left must keep the count at zero rather than going
		// negative.
		Play("shopRashodniki.cellMed");
		Assert.Equal(0, arg.i.med);
		// The last "plays" line in the captured output must end with shopRashodniki.a1, so the
		// refused sale is what played that sound.
		Assert.EndsWith("plays shopRashodniki.a1", output.ToString().Split('\n').Last(l => l.StartsWith("plays")));
	}

	[Fact]
	public void PricesFollowCharismaEachDayAndBuyingNeedsTheCaps() {
		OpenMain("rus");
		arg.i.c = 30;
		Play("research.researchWasteland");
		Assert.StartsWith("Купить(", Text("shopRashodniki.buy[3]"));
		// After a day passes with charisma 30, the price range is 90–149, below the 177–236
		// asserted for the other consumables test.
		Assert.InRange(Price("shopRashodniki.buy[3]"), 90, 149);
		arg.i.cups = 10;
		var cola = arg.i.cola;
		Play("shopRashodniki.buyCola");
		// Ten caps are too few, so neither the cola count nor the caps change.
		Assert.Equal((cola, 10), (arg.i.cola, arg.i.cups));
	}

	[Fact]
	public void AGunCostsItsPriceLessAQuarterOfTheOldOneAndAmmoThePriceShown() {
		OpenMain();
		arg.i.cups = 3000;
		Play("shopGun.buy0");
		// Starting from 3000, the first gun leaves 1600, a net cost of 1400.
		Assert.Equal(("АК-77", 1600), (arg.myGun.name, arg.i.cups));
		Assert.Equal("shopGun.spr[1]", player.Find("shopGun.gunObj").GetComponent<SpriteRenderer>().sprite.name);
		// Buying the gun already held, then the second gun with only 1600 caps, changes neither
		// the gun nor the caps.
		Play("shopGun.buy0", "shopGun.buy1");
		Assert.Equal(("АК-77", 1600), (arg.myGun.name, arg.i.cups));
		Assert.Equal("Buy(90)", Text("shopGun.ammoPrice"));
		Play("shopGun.buyAmmo");
		// One ammo purchase takes the 90 shown, so 1600 - 90 = 1510 caps, and the count reads 100.
		Assert.Equal((1510, 100), (arg.i.cups, arg.i.ammo));
		Assert.Equal("x100", Text("shopGun.ammo"));
		arg.i.cups = 2600;
		Play("shopGun.buy1");
		// From 2600 caps the M17 leaves 350, a net cost of 2250 after the AK is replaced.
		Assert.Equal(("M17", 350), (arg.myGun.name, arg.i.cups));
	}

	[Fact]
	public void ABagNeedsCapsLevelAndMoreRoomAndGivesAQuarterBack() {
		OpenMain();
		arg.i.cups = 3000;
		arg.i.lvl = 2;
		Play("shopBag.buy0");
		// Level 2 is refused with no caps taken.
		Assert.Equal((2, 3000), (arg.myBag.slots, arg.i.cups));
		arg.i.lvl = 4;
		Play("shopBag.buy0");
		// At level 4 the bag costs 2500 (3000 - 500) and gives five slots.
		Assert.Equal((5, 500), (arg.myBag.slots, arg.i.cups));
		Assert.Equal("shopBag.spr[1]", player.Find("shopBag.bagObj").GetComponent<SpriteRenderer>().sprite.name);
		arg.i.cups = 3500;
		Play("shopBag.buy1");
		// The larger bag nets 2875 (3500 - 625) and raises the slots to eight.
		Assert.Equal((8, 625), (arg.myBag.slots, arg.i.cups));
		Assert.Equal(new[] { "Not in stock", "Not in stock", "" }, Enumerable.Range(0, 3).Select(i => Text($"shopBag.t[{i}]")));
		arg.i.cups = 5000;
		Play("shopBag.buy0");
		// The smaller bag is refused even with 5000 caps, so the slots never go down.
		Assert.Equal((8, 5000), (arg.myBag.slots, arg.i.cups));
	}

	[Fact]
	public void ArmourNeedsCapsAndLevelAndTheWornSuitIsShown() {
		OpenMain("rus");
		arg.i.cups = 15000;
		arg.i.lvl = 12;
		Play("shopArm.buyArm6");
		// Level 12 is refused, and n stays 0 with all 15000 caps kept.
		Assert.Equal((0, 15000), (arg.myArm.n, arg.i.cups));
		arg.i.lvl = 13;
		Play("shopArm.buyArm6");
		Assert.Equal(("Силовая броня Т-59", 6, 5, 0), (arg.myArm.name, arg.myArm.n, arg.myArm.armor, arg.i.cups));
		// Only the seventh armour sprite is shown, and it matches n = 6.
		Assert.Equal(new[] { false, false, false, false, false, false, true }, Enumerable.Range(0, 7).Select(i => Shown($"armController.arm[{i}]")));
		Assert.StartsWith("Одежда:\nСиловая броня Т-59", Text("textUpdater.myArm"));
		arg.i.cups = 799;
		Play("shopArm.buyArm1");
		// Armour 1 with 799 caps leaves both the worn suit and the caps as they were.
		Assert.Equal((6, 799), (arg.myArm.n, arg.i.cups));
	}

	[Fact]
	public void OneSectionIsShownAndBeggingPaysOrCostsHealthThenReturnsToTheJournal() {
		OpenMain();
		Play("SceneController.open3", "shopController.open2");
		// Opening section 2 shows only obj[2] and hides the main shop panel.
		Assert.Equal(new[] { false, false, true, false }, Enumerable.Range(0, 4).Select(i => Shown($"shopController.obj[{i}]")));
		Assert.False(Shown("shopController.mainShop"));
		arg.i.canned = arg.i.water = 3;
		// With food and water in stock, begging plays a rewarded video and writes the lost-health
		// line to the journal.
		Play("shopController.reklama");
		Assert.Contains("shows an ad: rewardedVideo", output.ToString());
		Assert.Equal(100f, arg.i.hp);
		Assert.Equal("[Day 1]  Traders did not like what I do. I lost 10 HP.", Text("research.t0"));
		Assert.Equal("Event Log", Text("SceneController.t"));
		Assert.True(Shown("SceneController.obj[0]"));
		// Begging also leaves the shop: the Event Log title and obj[0] are shown, and obj[3] is
		// hidden.
		Assert.False(Shown("SceneController.obj[3]"));
		arg.i.canned = arg.i.water = 0;
		Play("shopController.reklama");
		// With no canned food or water, a watched ad adds exactly one of them in total, and health
		// stays at 100.
		Assert.Equal((1, 100f), (arg.i.canned + arg.i.water, arg.i.hp));
		Advertisement.result = ShowResult.Skipped;
		// A skipped ad gives nothing, so the total stays at 1.
		Play("shopController.reklama");
		Assert.Equal((1, 100f), (arg.i.canned + arg.i.water, arg.i.hp));
	}
}
