/*
 * Scores five-card hands by Joker Poker rules on a deck with a joker, which getValue gives as -1,
 * and keeps that game's eleven-row pay table. getWinName tries hands from best to worst and
 * returns the first name that fits, with the joker patterns listed beside the natural ones. Payout
 * and highlighting look up the row by that name. evaluateDouble ranks the joker above aces.
 */
using System.Collections.Generic;

public class JokerPoker : GameType {
	List<PayTableRow> payTable;
	
	public JokerPoker() 
	{
		payTable = new List<PayTableRow>();
		payTable.Add (new PayTableRow("Kings or Better", 1));
		payTable.Add (new PayTableRow("Two Pairs", 1));
		payTable.Add (new PayTableRow("Three of a Kind", 2));
		payTable.Add (new PayTableRow("Straight", 3));
		payTable.Add (new PayTableRow("Flush", 5));
		payTable.Add (new PayTableRow("Full House", 7));
		payTable.Add (new PayTableRow("Four of a Kind", 20));
		payTable.Add (new PayTableRow("Straight Flush", 50));
		payTable.Add (new PayTableRow("Wild Royal Flush", 100));
		payTable.Add (new PayTableRow("Five of a Kind", 200));
		payTable.Add (new PayTableRow("Royal Flush", 800));
	}
	
	public override int getDeckType ()
	{
		return Deck.DECK_TYPE_JOKERS;
	}
	
	/// <summary>
	/// Names the best hand that the joker can make; it sorts to the front of the pattern as "W".
	/// </summary>
	public override string getWinName (Hand h)
	{
		// A natural royal needs no joker, which keeps it apart from the Wild Royal Flush; the
		// royal pays 800 where the wild royal pays 100.
		if(h.isFlush () && h.isStraight () && h.containsValue(10) && h.containsValue(1) && !h.hasWild())
			return "Royal Flush";
		
		string pattern = h.getPattern();
		
		// Five of a kind is taken before the straight tests, so it outranks a Wild Royal Flush, as
		// the table does.
		if(pattern.Equals("W0000"))
			return "Five of a Kind";
		
		// With the joker, a flush straight with no card from 2 to 9 is a royal.
		if(h.isFlush() && h.isStraight() && h.valueCount(2) + h.valueCount(3) + h.valueCount(4) + h.valueCount(5)
			+ h.valueCount(6) + h.valueCount(7) + h.valueCount(8) + h.valueCount(9) == 0)
			return "Wild Royal Flush";
			
		// Reached only when the straight flush holds a card from 2 to 9.
		if(h.isFlush() && h.isStraight())
			return "Straight Flush";
		
		// The patterns that start with W are the joker hands that reach the same rank.
		if(pattern.Equals("00001") || pattern.Equals("01000") ||
			pattern.Equals("W0100") || pattern.Equals("W0001"))
			return "Four of a Kind";
		
		if(pattern.Equals("00010") || pattern.Equals("00100") ||
			pattern.Equals("W0010"))
			return "Full House";
			
		if(h.isFlush())
			return "Flush";
		
		if(h.isStraight())
			return "Straight";
		
		if(pattern.Equals("00011") || pattern.Equals("01001") ||
			pattern.Equals("01100") || pattern.Equals("W0011") ||
			pattern.Equals("W0110") || pattern.Equals("W0101"))
			return "Three of a Kind";
		
		// Only natural patterns are listed here; a joker hand that gets this far goes on to the
		// Kings or Better test.
		if(pattern.Equals("01010") || pattern.Equals("00101") ||
			pattern.Equals("00110"))
			return "Two Pairs";
		
		// A natural pair of kings or aces, or the joker beside a lone king or ace.
		if(h.valueCount(13) == 2 || h.valueCount(1) == 2 ||
			(h.hasWild() && (h.containsValue(13) || h.containsValue(1))))
			return "Kings or Better";
			
		return "Nothing";
	}
	
	public override int getWinPayout (Hand h, int bet)
	{
		string winName = getWinName(h);
		
		// Two Pairs pays the same as Kings or Better: at bet 5 each gives 5 credits.
		for(int i=0; i<payTable.Count; i++)
		{
			if(winName.Equals(payTable[i].getName()))
				return payTable[i].getPayout(bet);
		}
		
		return 0;
	}
	
	public override List<PayTableRow> getPayTable ()
	{
		return payTable;
	}
	
	public override void clearHighlights ()
	{
		for(int i=0; i<payTable.Count; i++)
		{
			payTable[i].setHighlight(false);
		}
	}
	
	public override void highlightWin (string winName)
	{
		for(int i=0; i<payTable.Count; i++)
		{
			if(winName.Equals(payTable[i].getName()))
				payTable[i].setHighlight(true);
		}
	}
	
	/// <summary>
	/// The joker beats every card, then aces, as deuces do in DeucesWild.
	/// </summary>
	public override int evaluateDouble (Hand h, int selectedIndex, int bet)
	{
		// Aces become 14 and the joker's -1 becomes 15, so the joker outranks every other card. A
		// dealer's joker (15) against a picked ace (14) gives -bet.
		int card1Value = h.getCards()[0].getValue();
		
		if(card1Value == 1)
			card1Value = 14;
			
		if(card1Value == -1)
			card1Value = 15;
			
		int card2Value = h.getCards()[selectedIndex].getValue();
		
		if(card2Value == 1)
			card2Value = 14;
			
		if(card2Value == -1)
			card2Value = 15;
		
		if(card1Value > card2Value)
			return 0 - bet;
			
		if(card1Value == card2Value)
			return 0;
			
		return bet;
	}
	
	/// <summary>
	/// Eleven rows that start at y 7 and step down by 0.75 put the last row, Royal Flush, at -0.5.
	/// </summary>
	public override float getPayTableRowHeight (){
		return 0.75f;
	}
	
	public override float getPayTableStartY (){
		return 7f;
	}
}
