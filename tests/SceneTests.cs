/*
 * Plays the game through the menu and the table scene. Each test sets the save folder and
 * settings, loads the menu, clicks named objects and advances simulated time. It then checks text,
 * lights, transforms, sounds and the saved file. The live Hand is read from the makeCards
 * controller by reflection, so tests can inspect or replace cards to force a win or a double-up
 * result.
 */
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The game keeps static state (Settings, makeCards, the engine stand-in), so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The jobs of the two levels, played through the example's scene code as the program joins it.
/// </summary>
public class SceneTests {
	/// <summary>
	/// Save files go to their own folder under the temp path.
	/// </summary>
	static string folder = Path.Combine(Path.GetTempPath(), "vlt3d-tests");
	
	static void menu() {
		Application.persistentDataPath = folder;
		Engine.quit = false;
		Scenes.register();
		Engine.loadLevel("menu");
		// One frame lets the menu start. Clearing the sounds afterwards leaves only those of the
		// test's own clicks.
		Engine.frame();
		Engine.sounds.Clear();
	}
	
	// The menu with no saved settings: the Normal speed and 100 credits.
	static void fresh() {
		Application.persistentDataPath = folder;
		// Deleting the saved file keeps the previous test's settings from loading; File.Delete
		// does not throw when the file is absent.
		File.Delete(Path.Combine(Application.persistentDataPath, "vlt3d.cfg"));
		Settings.gameSpeed = 2;
		Settings.currentCredits = 100;
		menu();
	}
	
	static void play(string game) {
		fresh();
		click(game, 0.1f);
	}
	
	static void click(string name, float seconds) {
		// Fails at once if nothing by that name takes the click, then runs the given seconds of
		// game time so animations and timers advance.
		Assert.True(Scenes.click(name));
		Engine.run(seconds);
	}
	
	static string text(string name) {
		return Engine.find(name).GetComponent<TextMesh>().text;
	}
	
	static string gui(string name) {
		return Engine.find(name).GetComponent<GUIText>().text;
	}
	
	static bool lit(string name) {
		// A button counts as lit when its green channel is above 0.6.
		return Engine.find(name).GetComponent<MeshRenderer>().material.color.g > 0.6f;
	}
	
	static Hand hand() {
		object controller = Engine.find("makeCards").GetComponent<makeCards>();
		// The controller holds the game in a private instance field named game; this reflection
		// depends on that name.
		Game game = (Game)typeof(makeCards).GetField("game", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(controller);
		return game.getHand();
	}
	
	// Deals, holds all five cards, makes them a royal flush and draws.
	static void winRoyalFlush() {
		click("deal", 3f);
		for (int i = 0; i < 5; i++) {
			click("card" + i, 0.1f);
			// Each card is held and then replaced, giving ace, 10, J, Q, K of suit 3; being held,
			// they survive the draw.
			hand().setCard(i, new Card(i == 0 ? 1 : 9 + i, 3));
		}
		click("deal", 0.1f);
	}
	
	[Theory]
	[InlineData("jacksOrBetter", GameType.JACKS_OR_BETTER, "payRow8", "Royal Flush 800 1600 2400 3200 4000")]
	[InlineData("deucesWild", GameType.DEUCES_WILD, "payRow8", "Four Deuces 200 400 600 800 1000")]
	[InlineData("jokerPoker", GameType.JOKER_POKER, "payRow0", "Kings or Better 1 2 3 4 5")]
	[InlineData("doubleBonus", GameType.DOUBLE_BONUS, "payRow7", "Four 2s, 3s, 4s 80 160 240 320 400")]
	public void pickingAGameSavesItAndLoadsItsPayTable(string name, int type, string row, string shown) {
		fresh();
		GUITexture picture = Engine.find(name).GetComponent<GUITexture>();
		click(name, 0.1f);
		Assert.Contains("action", Engine.sounds);
		// The picked game's picture is hidden and scene1 loads. gameType is cleared before
		// reloading, so the check proves the file holds the choice.
		Assert.False(picture.enabled);
		Assert.Equal("scene1", Engine.level);
		Assert.Contains(row + ": " + shown + "\n", Scenes.screen());
		Settings.gameType = -1;
		Settings.loadFromFile();
		Assert.Equal(type, Settings.gameType);
	}
	
	[Fact]
	public void speedCyclesAndWraps() {
		fresh();
		// From Normal the speed steps up to Fastest, then wraps to Slowest, with one speed sound
		// per click.
		foreach (string name in new[] { "Fast", "Fastest", "Slowest", "Slow", "Normal" }) {
			click("speed", 0.1f);
			Assert.Equal("Speed: " + name, gui("speed"));
		}
		Assert.Equal(new[] { "speed", "speed", "speed", "speed", "speed" }, Engine.sounds);
	}
	
	[Fact]
	public void cashingOutHidesTheControlsAndQuits() {
		fresh();
		click("credits", 0.1f);
		Assert.True(Engine.quit);
		Assert.False(Engine.find("credits").GetComponent<GUIText>().enabled);
		Assert.False(Engine.find("speed").GetComponent<GUIText>().enabled);
	}
	
	[Fact]
	public void theMenuLoadsSavedSettingsAndCorrectsBadOnes() {
		Application.persistentDataPath = folder;
		Settings.gameSpeed = 4;
		Settings.gameType = 2;
		Settings.currentCredits = 37;
		Settings.saveToFile();
		Settings.gameSpeed = 0;
		menu();
		Assert.Equal("Speed: Fastest", gui("speed"));
		Assert.Equal(37, Settings.currentCredits);
		// An out-of-range speed of 5 falls back to Normal and zero credits to 100, while the saved
		// game type stays 2.
		Settings.gameSpeed = 5;
		Settings.currentCredits = 0;
		Settings.saveToFile();
		menu();
		Assert.Equal("Speed: Normal", gui("speed"));
		Assert.Equal(100, Settings.currentCredits);
		Assert.Equal(2, Settings.gameType);
	}
	
	[Fact]
	public void betOneCyclesOneToFive() {
		play("jacksOrBetter");
		foreach (string bet in new[] { "2", "3", "4", "5", "1" }) {
			click("betone", 0.1f);
			Assert.Equal("Bet: " + bet, gui("bet"));
		}
		Assert.Equal(5, Engine.sounds.FindAll(s => s == "bet").Count);
	}
	
	[Fact]
	public void betMaxBetsFiveAndDeals() {
		play("jacksOrBetter");
		click("betmax", 3f);
		Assert.Equal("Bet: 5", gui("bet"));
		// 100 credits less the bet of 5, and the last card shows a face, so bet max also dealt.
		Assert.Equal("Credits: 95", gui("score"));
		Assert.NotEqual("", text("playCard4"));
	}
	
	[Fact]
	public void dealTurnsTheCardsUpOneAfterAnother() {
		play("deucesWild");
		click("deal", 0.1f);
		Assert.Equal("Credits: 99", gui("score"));
		Assert.NotEqual("", text("playCard0"));
		// After 0.1 s only card 0 shows a face, and card 1 is still at yaw 0. By 2.5 s later all
		// five are at 180, and each deuce is wild.
		Assert.Equal("", text("playCard1"));
		Assert.Equal(0, Engine.find("playCard1").transform.eulerAngles.y);
		Engine.run(2.5f);
		for (int i = 0; i < 5; i++) {
			Assert.Equal(180, Engine.find("playCard" + i).transform.eulerAngles.y);
			Assert.Equal(hand().getCards()[i].getValue() == 2, hand().getCards()[i].isWild());
		}
		Assert.Equal(5, Engine.sounds.FindAll(s => s == "bet").Count);
	}
	
	[Fact]
	public void dealIsRefusedWithCreditsBelowTheBet() {
		play("jacksOrBetter");
		Settings.currentCredits = 4;
		click("betmax", 3f);
		Assert.Equal("", text("playCard0"));
		// With 4 credits a bet of 5 deals nothing and takes nothing, and deal stays lit.
		Assert.Equal(4, Settings.currentCredits);
		Assert.True(lit("deal"));
	}
	
	[Fact]
	public void holdTogglesTheCardAndItsLight() {
		play("jacksOrBetter");
		click("deal", 3f);
		click("card2", 0.1f);
		Assert.True(hand().isHeld(2));
		Assert.True(Engine.find("light2").GetComponent<Light>().intensity > 0);
		click("card2", 0.1f);
		Assert.False(hand().isHeld(2));
		Assert.Equal(0, Engine.find("light2").GetComponent<Light>().intensity);
	}
	
	[Fact]
	public void drawReplacesTheCardsNotHeldAndPaysTheNamedHand() {
		play("jacksOrBetter");
		click("deal", 3f);
		click("card0", 0.1f);
		Card[] dealt = (Card[])hand().getCards().Clone();
		click("deal", 3f);
		// The held card is the very same object after the draw, while each other position holds a
		// new one.
		Assert.Same(dealt[0], hand().getCards()[0]);
		for (int i = 1; i < 5; i++)
			Assert.NotSame(dealt[i], hand().getCards()[i]);
		JacksOrBetter rules = new JacksOrBetter();
		Assert.Equal(rules.getWinName(hand()), text("handName"));
		// One coin was bet from 100, so the score is 99 plus what the rules pay for the final
		// hand.
		Assert.Equal("Credits: " + (99 + rules.getWinPayout(hand(), 1)), gui("score"));
	}
	
	[Fact]
	public void aWinLightsItsRowInTheBetsColumn() {
		play("jacksOrBetter");
		click("betone", 0.1f);
		winRoyalFlush();
		Engine.run(2f);
		Assert.Equal("Royal Flush", text("handName"));
		// Two coins on a royal flush pay 1600, so 100 - 2 + 1600 = 1698. Splitting the screen on
		// '[' into two pieces means only this payout is bracketed.
		Assert.Equal("1600", text("won"));
		Assert.Equal("Credits: 1698", gui("score"));
		Assert.Contains("payRow8: Royal Flush 800 [1600] 2400 3200 4000\n", Scenes.screen());
		Assert.Equal(2, Scenes.screen().Split('[').Length);
		Assert.True(lit("deal"));
	}
	
	[Fact]
	public void theFloatingTextShowsAWinThenEnds() {
		play("jacksOrBetter");
		winRoyalFlush();
		// With one coin bet, 1.2 s after the draw the text shows the 800 win; a second later it
		// has ended.
		Engine.run(1.2f);
		Assert.Equal("WIN 800", text("winText"));
		Engine.run(1f);
		Assert.Equal("", text("winText"));
	}
	
	[Fact]
	public void doubleUpPaysTheBetForAHigherCard() {
		play("jacksOrBetter");
		click("double", 1f);
		Assert.NotEqual("", text("playCard0"));
		Assert.Equal("", text("playCard1"));
		// In double-up only the dealer's card 0 is face up, and its button is unlit; clicking it
		// leaves the screen unchanged.
		Assert.False(lit("card0"));
		Engine.sounds.Clear();
		string before = Scenes.screen();
		click("card0", 1f);
		Engine.sounds.Remove("button");
		Assert.Equal(before, Scenes.screen());
		// The dealer card becomes a 5 and card 2 a king. Picking card 2 wins the bet of 1, giving
		// 101 credits, and card 3 stays face down.
		hand().setCard(0, new Card(5, 0));
		hand().setCard(2, new Card(13, 1));
		click("card2", 1f);
		Assert.Equal("Credits: 101", gui("score"));
		Assert.Equal("You Win", text("handName"));
		Assert.Equal("1", text("won"));
		Assert.Equal("WIN 1", text("winText"));
		Assert.Equal("", text("playCard3"));
	}
	
	[Fact]
	public void moveLeftTurnsTheCameraAndIgnoresInputMeanwhile() {
		play("jacksOrBetter");
		click("left", 0.5f);
		float y = Engine.find("camera").transform.eulerAngles.y;
		// Half a second in, the camera yaw is between 300 and 350 on its way to 270. A bet click
		// during the turn lands but is ignored; once the turn ends, betting works again.
		Assert.InRange(y, 300, 350);
		click("betone", 1f);
		Assert.Equal(270, Engine.find("camera").transform.eulerAngles.y);
		Assert.Equal("Bet: 1", gui("bet"));
		click("betone", 0.1f);
		Assert.Equal("Bet: 2", gui("bet"));
	}
	
	[Fact]
	public void menuSavesTheCreditsAndGoesBack() {
		play("jacksOrBetter");
		click("deal", 3f);
		// A deal and a draw settle a hand, so the credits can change before the menu click saves
		// them.
		click("deal", 3f);
		int credits = Settings.currentCredits;
		click("menu", 0.1f);
		Assert.Equal("menu", Engine.level);
		Settings.currentCredits = 0;
		Settings.loadFromFile();
		Assert.Equal(credits, Settings.currentCredits);
	}
	
	[Fact]
	public void buttonsAreLitExactlyWhenTheirInputActs() {
		play("jacksOrBetter");
		// The names are in input order, so name i is input i; the loop checks the bet and select
		// phases, dealing between them.
		string[] names = { "betone", "card0", "card1", "card2", "card3", "card4", "betmax", "deal", "left", "double", "menu" };
		InputMatrix matrix = new InputMatrix();
		foreach (int phase in new[] { InputMatrix.PHASE_BET, InputMatrix.PHASE_SELECT }) {
			Assert.Contains(phase == InputMatrix.PHASE_BET ? "deal: (lit) DEAL" : "deal: (lit) DRAW", Scenes.screen());
			for (int i = 0; i < names.Length; i++)
				Assert.Equal(matrix.getAction(phase, i) != InputMatrix.ACTION_NONE, lit(names[i]));
			click("deal", 3f);
		}
		Engine.sounds.Clear();
		click("card1", 0.1f);
		Assert.Equal(new[] { "button" }, Engine.sounds);
		// A click presses the button forward in z, and it is back at 0 within 0.3 s.
		Assert.True(Engine.find("card1").transform.position.z > 0);
		Engine.run(0.3f);
		Assert.Equal(0, Engine.find("card1").transform.position.z);
	}
}
