// Travelling between locations and running the settlement.
using System.Linq;
using Xunit;

public class WorldTests : GameTest {
	[Fact]
	public void TravelAsksMovesAndShowsTheNewLocationByName() {
		OpenMain("rus");
		// The hero starts in location 0, shown by its Russian name.
		Assert.Equal("Развалины", Text("map.locationText1"));
		arg.i.lvl = 2;
		Play("map.change1");
		Assert.True(Shown("map.yesno"));
		// Choosing a location only asks for confirmation; the move happens on changeLocation.
		Assert.Equal("Переместиться в Торговый центр?", Text("map.yesnoText"));
		Play("map.changeLocation");
		Assert.Equal(1, arg.i.loc);
		Assert.Equal("Торговый центр", Text("map.locationText1"));
		Assert.False(Shown("map.yesno"));
		Assert.Equal(new[] { false, true }, new[] { Shown("locationController.loc[0]"), Shown("locationController.loc[1]") });
		// The current location's map icon gets alpha 120/255, compared to three decimal places.
		Assert.Equal(120 / 255f, Alpha("map.objects[1]"), 3);
		// Travelling lowers hunger and thirst into these ranges.
		Assert.InRange(arg.i.hung, 30, 55);
		Assert.InRange(arg.i.thirst, 30, 60);
	}

	[Fact]
	public void TravelRefusesALowLevelTheSamePlaceAndAnUnfedHero() {
		OpenMain();
		arg.i.lvl = 2;
		Play("map.change2");
		// Location 2 refuses level 2 with a message panel, and no confirmation is shown.
		Assert.Equal("My level is too low for this place.", Text("Message.messageText"));
		Assert.True(Shown("Message.messagePanel"));
		Assert.False(Shown("map.yesno"));
		Play("map.change0");
		Assert.Equal("I'm already in this location.", Text("Message.messageText"));
		arg.i.hung = 99;
		// The hunger check comes at confirmation, so the question is asked but the move is refused
		// with hunger left at 99.
		Play("map.change1", "map.changeLocation");
		Assert.Equal("I must quench my hunger and thirst before I can move.", Text("Message.messageText"));
		Assert.Equal((0, 99), (arg.i.loc, arg.i.hung));
		Play("map.close");
		Assert.False(Shown("map.yesno"));
	}

	[Fact]
	public void SettlersAreAssignedAndTheMonthsRewardIsPaid() {
		OpenMain();
		Play("setl.plus 0", "setl.plus 3", "setl.sliderDo 1");
		// Assigning workers to activities 0 and 3 and choosing activity 1 shows 10/12, two counts
		// of 1 and Marauding.
		Assert.Equal(new[] { "10/12", "1", "0", "0", "1", "Marauding" }, Enumerable.Range(0, 6).Select(i => Text($"setl.t[{i}]")));
		arg.i.day_s = 29;
		// One more day pushes day_s past 29, which shows the notice and the alarm.
		Play("research.researchWasteland");
		Assert.True(Shown("setl.notice"));
		Assert.True(Shown("setl.noticeAlarm"));
		Assert.Equal("52", Text("setl.t[7]"));
		var cups = arg.i.cups;
		Play("setl.nagrada");
		// The reward is settlers * 4 + 4; with 12 settlers that is 52, the value shown in t[7];
		// collecting it resets day_s.
		Assert.Equal(cups + arg.i.settlers * 4 + 4, arg.i.cups);
		Assert.Equal(0, arg.i.day_s);
		Assert.False(Shown("setl.notice"));
	}

	[Fact]
	public void SettlersStayWithinTheFreeCount() {
		OpenMain();
		arg.i.settlers = 1;
		// With one settler, plus 1 takes it, plus 2 finds none free, and minus 0 on an empty count
		// stays 0.
		Play("setl.plus 1", "setl.plus 2", "setl.minus 0");
		Assert.Equal((0, 1, 0), (arg.i.damage_settlers, arg.i.defence_settlers, arg.i.food_settlers));
		Assert.Equal("0/1", Text("setl.t[0]"));
		// The second decrease stops at zero.
		Play("setl.minus 1", "setl.minus 1");
		Assert.Equal(0, arg.i.defence_settlers);
	}

	[Fact]
	public void EachActivityPaysByItsOwnFormula() {
		OpenMain();
		(arg.i.settlers, arg.i.damage_settlers, arg.i.defence_settlers, arg.i.trade_settlers) = (10, 2, 3, 1);
		// With 10 settlers, activity 1 pays 10 * 4 + 4 = 44, the same formula as the monthly
		// reward; activities 0 and 2 pay 80 and 34.
		foreach (var (activity, reward) in new[] { (0, 80), (1, 44), (2, 34) }) {
			var cups = arg.i.cups;
			Play("setl.sliderDo " + activity, "setl.nagrada");
			Assert.Equal(cups + reward, arg.i.cups);
		}
	}
}
