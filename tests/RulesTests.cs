/*
 * Checks the card rules with no scene at all. A helper builds hands from short text, and checkGame
 * runs a game against sample hands: first it makes sure each pay table row has a sample, then it
 * checks each sample's name and payout. Single facts cover dealing from each deck, hand patterns,
 * straights and flushes, the double-up result, and which action each input gives in each phase.
 */
using System;
using Xunit;

/// <summary>
/// The rules that the jobs rest on: the decks, the hand shapes, the four games' hands and payouts,
/// the double-up comparison and the input matrix.
/// </summary>
public class RulesTests {
	/// <summary>
	/// A value is its index here plus one, so A is 1, 10 is 10 and K is 13.
	/// </summary>
	static string[] VALUES = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
	
	// "Ah 10s 2c" and so on, suits c d h s; "W" is the joker. Deuces are wild when asked.
	static Hand hand(string cards, bool deucesWild = false) {
		Hand h = new Hand();
		string[] names = cards.Split(' ');
		// Only the first five names are read: fewer than five makes names[i] throw, and extra ones
		// are ignored. For "10s" the value part "10" gives 10 and 's' gives suit 3.
		for (int i = 0; i < 5; i++) {
			string name = names[i];
			int value = Array.IndexOf(VALUES, name.Substring(0, name.Length - 1)) + 1;
			int suit = "cdhs".IndexOf(name[name.Length - 1]);
			// "W" is built as the joker, and the value and suit parsed from it are not used; a
			// deuce is wild only when deucesWild is set.
			h.setCard(i, name == "W" ? new Card(-1, -1, true) : new Card(value, suit, deucesWild && value == 2));
		}
		return h;
	}
	
	// Each case is "hand|name|payout per coin"; every row of the pay table has one, and so does "Nothing".
	static void checkGame(GameType game, bool deucesWild, params string[] cases) {
		// Every pay table row needs a case with its name between bars, so a row added to a game
		// without a sample here fails.
		foreach (PayTableRow row in game.getPayTable())
			Assert.Contains(cases, c => c.Contains("|" + row.getName() + "|"));
		foreach (string c in cases) {
			string[] parts = c.Split('|');
			Hand h = hand(parts[0], deucesWild);
			Assert.Equal(parts[1], game.getWinName(h));
			// Paying three coins checks that the payout is the per-coin figure times the coins,
			// e.g. Flush at 6 per coin must pay 18.
			Assert.Equal(int.Parse(parts[2]) * 3, game.getWinPayout(h, 3));
		}
	}
	
	[Fact]
	public void decksHoldTheirCardsAndWilds() {
		foreach (int type in new[] { Deck.DECK_TYPE_NORMAL, Deck.DECK_TYPE_DEUCES, Deck.DECK_TYPE_JOKERS }) {
			Deck deck = new Deck(type);
			int wilds = 0;
			// Dealing exactly this many must succeed, and the next deal must throw.
			int count = type == Deck.DECK_TYPE_JOKERS ? 53 : 52;
			for (int i = 0; i < count; i++) {
				Card card = deck.Deal();
				if (card.isWild()) wilds++;
				Assert.True(card.isWild() == (type == Deck.DECK_TYPE_DEUCES ? card.getValue() == 2 : card.getValue() == -1));
			}
			// The expected counts are indexed by the type constant, so this relies on normal,
			// deuces and joker decks being 0, 1 and 2: no wilds, four deuces, one joker.
			Assert.Equal(new[] { 0, 4, 1 }[type], wilds);
			Assert.ThrowsAny<ArgumentException>(() => deck.Deal());
		}
	}
	
	[Fact]
	public void handShapes() {
		Assert.Equal("00100", hand("3h 3d 5c 5s 5h").getPattern());
		Assert.Equal("W0001", hand("5h 2d 5c 5s 9h", true).getPattern());
		Assert.Equal("W0111", hand("Kh 3c W 7s 9h").getPattern());
		// Ace counts both low (A-5) and high (10-A); a wild deuce fills the gap at 7, but not in a
		// hand that already holds a pair.
		Assert.True(hand("Ah 2d 3c 4s 5h").isStraight());
		Assert.True(hand("10h Kd Ac Qs Jh").isStraight());
		Assert.True(hand("5h 6d 8c 9s 2h", true).isStraight());
		Assert.False(hand("5h 6d 8c 9s 10h").isStraight());
		Assert.False(hand("5h 5d 6c 7s 2h", true).isStraight());
		// The deuce of diamonds counts toward the heart flush only when deuces are wild.
		Assert.True(hand("2d 6h 9h Jh Kh", true).isFlush());
		Assert.False(hand("2d 6h 9h Jh Kh").isFlush());
	}
	
	[Fact]
	public void jacksOrBetterHands() {
		checkGame(new JacksOrBetter(), false,
			"10h 10d 3c 7s 9h|Nothing|0", "Jh Jd 3c 7s 9h|Jacks or Better|1", "5h 5d 3c 3s 9h|Two Pairs|2",
			"5h 5d 5c 3s 9h|Three of a Kind|3", "10h Jd Qc Ks Ah|Straight|4", "2h 6h 9h Jh Kh|Flush|6",
			"5h 5d 5c 9s 9h|Full House|9", "5h 5d 5c 5s 9h|Four of a Kind|25", "5h 6h 7h 8h 9h|Straight Flush|50",
			"Ah Kh Qh Jh 10h|Royal Flush|800");
	}
	
	[Fact]
	public void deucesWildHands() {
		checkGame(new DeucesWild(), true,
			"2h 5d 7c 9s Kh|Nothing|0", "2h 5d 5c 8s Jh|Three of a Kind|1", "2h 5d 6c 8s 9h|Straight|2",
			"2h 6h 9h Jh Kh|Flush|2", "2c 5d 5c 9s 9h|Full House|3", "2h 5d 5c 5s 9h|Four of a Kind|5",
			"2h 6h 7h 8h 9h|Straight Flush|9", "2h 2d 5c 5s 5h|Five of a Kind|15", "2h Kh Qh Jh 10h|Wild Royal Flush|25",
			"2h 2d 2c 2s 9h|Four Deuces|200", "Ah Kh Qh Jh 10h|Royal Flush|800");
	}
	
	[Fact]
	public void jokerPokerHands() {
		checkGame(new JokerPoker(), false,
			"Jh Jd 3c 7s 9h|Nothing|0", "W Kh 3c 7s 9h|Kings or Better|1", "Ah Ad 3c 7s 9h|Kings or Better|1",
			"5h 5d 3c 3s 9h|Two Pairs|1", "W 5d 5c 8s 10h|Three of a Kind|2", "W 5d 6c 7s 8h|Straight|3",
			"2h 6h 9h Jh Kh|Flush|5", "W 5d 5c 9s 9h|Full House|7", "W 5d 5c 5s 9h|Four of a Kind|20",
			"5h 6h 7h 8h 9h|Straight Flush|50", "W Kh Qh Jh 10h|Wild Royal Flush|100", "W 5h 5d 5c 5s|Five of a Kind|200",
			"Ah Kh Qh Jh 10h|Royal Flush|800");
	}
	
	[Fact]
	public void doubleBonusHands() {
		// Fours are split by rank and kicker: 5 to K pays 50, 2s to 4s pays 80 or 160 with an A,
		// 2, 3 or 4, and aces pay 400 or 800 with a 2, 3 or 4.
		checkGame(new DoubleBonus(), false,
			"10h 10d 3c 7s 9h|Nothing|0", "Jh Jd 3c 7s 9h|Jacks or Better|1", "5h 5d 3c 3s 9h|Two Pairs|1",
			"5h 5d 5c 3s 9h|Three of a Kind|2", "5h 6d 7c 8s 9h|Straight|4", "2h 6h 9h Jh Kh|Flush|7",
			"5h 5d 5c 9s 9h|Full House|9", "5h 5d 5c 5s 9h|Four of a Kind 5-K|50", "3h 3d 3c 3s 9h|Four 2s, 3s, 4s|80",
			"3h 3d 3c 3s 2h|Four 2s, 3s, 4s With A, 2, 3, 4|160", "Ah Ad Ac As 9h|Four Aces|400",
			"Ah Ad Ac As 4h|Four Aces With 2, 3, 4|800", "5h 6h 7h 8h 9h|Straight Flush|50", "Ah Kh Qh Jh 10h|Royal Flush|800");
	}
	
	[Fact]
	public void doubleUpComparesWithTheDealersCard() {
		Hand h = hand("5h Kd 5c 3s Ah");
		foreach (GameType game in new GameType[] { new JacksOrBetter(), new DoubleBonus(), new DeucesWild(), new JokerPoker() }) {
			// Card 0 is the dealer's card, the 5h: picking the king wins the bet of 2, the other 5
			// ties with 0, and the 3 loses 2. Against a dealer king the ace wins, so aces are
			// high.
			Assert.Equal(2, game.evaluateDouble(h, 1, 2));
			Assert.Equal(0, game.evaluateDouble(h, 2, 2));
			Assert.Equal(-2, game.evaluateDouble(h, 3, 2));
			Assert.Equal(2, game.evaluateDouble(hand("Kh Kd 5c 3s Ah"), 4, 2));
		}
		// In Double Bonus a plain deuce loses to a 3; a wild deuce beats an ace. A picked joker
		// wins, but an ace loses to a joker dealt as card 0.
		Assert.Equal(-2, new DoubleBonus().evaluateDouble(hand("3h 2d 5c 3s Ah"), 1, 2));
		Assert.Equal(2, new DeucesWild().evaluateDouble(hand("Ah 2d 5c 3s Ah", true), 1, 2));
		Assert.Equal(2, new JokerPoker().evaluateDouble(hand("Ah W 5c 3s Ah"), 1, 2));
		Assert.Equal(-2, new JokerPoker().evaluateDouble(hand("W Ah 5c 3s Ah"), 1, 2));
	}
	
	[Fact]
	public void inputsActOnlyInTheirPhases() {
		InputMatrix matrix = new InputMatrix();
		Assert.Equal(InputMatrix.ACTION_DEAL, matrix.getAction(InputMatrix.PHASE_BET, InputMatrix.INPUT_DEAL));
		Assert.Equal(InputMatrix.ACTION_DRAW, matrix.getAction(InputMatrix.PHASE_SELECT, InputMatrix.INPUT_DEAL));
		Assert.Equal(InputMatrix.ACTION_DOUBLE_DEAL, matrix.getAction(InputMatrix.PHASE_BET, InputMatrix.INPUT_DOUBLE));
		Assert.Equal(InputMatrix.ACTION_TOGGLEHOLD_4, matrix.getAction(InputMatrix.PHASE_SELECT, InputMatrix.INPUT_CARD_4));
		Assert.Equal(InputMatrix.ACTION_DOUBLE_SELECT_4, matrix.getAction(InputMatrix.PHASE_DOUBLE_SELECT, InputMatrix.INPUT_CARD_4));
		// Card 0 gives nothing while picking a double-up card, the draw phase ignores deal, and a
		// turning camera ignores each input from 0 to 10.
		Assert.Equal(InputMatrix.ACTION_NONE, matrix.getAction(InputMatrix.PHASE_DOUBLE_SELECT, InputMatrix.INPUT_CARD_0));
		Assert.Equal(InputMatrix.ACTION_NONE, matrix.getAction(InputMatrix.PHASE_DRAW, InputMatrix.INPUT_DEAL));
		for (int input = 0; input < 11; input++)
			Assert.Equal(InputMatrix.ACTION_NONE, matrix.getAction(InputMatrix.PHASE_CAMERA_MOVE, input));
	}
}
