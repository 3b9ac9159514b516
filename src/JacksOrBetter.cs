/*
 * Scores five-card hands by Jacks or Better rules on a normal deck and keeps that game's nine-row
 * pay table. getWinName tests hands from best to worst and returns the first name that fits.
 * getWinPayout and highlightWin find the table row by that exact name, so a name that is not in
 * the table pays 0 and lights nothing. evaluateDouble settles a double-up by comparing the
 * dealer's card at index 0 with the picked card.
 */
using System.Collections.Generic;

public class JacksOrBetter : GameType {
	List<PayTableRow> payTable;
	
	public JacksOrBetter() 
	{
		payTable = new List<PayTableRow>();
		payTable.Add (new PayTableRow("Jacks or Better", 1));
		payTable.Add (new PayTableRow("Two Pairs", 2));
		payTable.Add (new PayTableRow("Three of a Kind", 3));
		payTable.Add (new PayTableRow("Straight", 4));
		payTable.Add (new PayTableRow("Flush", 6));
		payTable.Add (new PayTableRow("Full House", 9));
		payTable.Add (new PayTableRow("Four of a Kind", 25));
		payTable.Add (new PayTableRow("Straight Flush", 50));
		payTable.Add (new PayTableRow("Royal Flush", 800));
	}
	
	public override int getDeckType ()
	{
		return Deck.DECK_TYPE_NORMAL;
	}
	
	public override string getWinName (Hand h)
	{
		// Tested before the straight flush, which a royal also is; the 10 and the ace single out
		// the 10-to-ace straight.
		if(h.isFlush () && h.isStraight () && h.containsValue(10) && h.containsValue(1))
			return "Royal Flush";
			
		if(h.isFlush() && h.isStraight())
			return "Straight Flush";
			
		string pattern = h.getPattern();
		
		// The pattern tests run in falling rank, so a hand takes the highest name that fits.
		if(pattern.Equals("00001") || pattern.Equals("01000"))
			return "Four of a Kind";
		
		if(pattern.Equals("00010") || pattern.Equals("00100"))
			return "Full House";
			
		if(h.isFlush())
			return "Flush";
		
		if(h.isStraight())
			return "Straight";
		
		if(pattern.Equals("00011") || pattern.Equals("01001") ||
			pattern.Equals("01100"))
			return "Three of a Kind";
		
		if(pattern.Equals("01010") || pattern.Equals("00101") ||
			pattern.Equals("00110"))
			return "Two Pairs";
		
		// A lone pair pays only when it is jacks, queens, kings or aces.
		if(h.valueCount(11) == 2 || h.valueCount(12) == 2 || h.valueCount(13) == 2 || h.valueCount(1) == 2)
			return "Jacks or Better";
			
		return "Nothing";
	}
	
	public override int getWinPayout (Hand h, int bet)
	{
		string winName = getWinName(h);
		
		// Rows are found by name. Nothing has no row and pays 0; Full House at bet 3 gives 9 × 3 =
		// 27.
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
	/// As in DoubleBonus: aces high, no wild cards.
	/// </summary>
	public override int evaluateDouble (Hand h, int selectedIndex, int bet)
	{
		// Aces count as 14 so they beat kings. The result is the change to the player's credits: a
		// dealer's K (13) against a picked ace (14) gives +bet.
		int card1Value = h.getCards()[0].getValue();
		
		if(card1Value == 1)
			card1Value = 14;

		int card2Value = h.getCards()[selectedIndex].getValue();
			
		if(card2Value == 1)
			card2Value = 14;
		
		if(card1Value > card2Value)
			return 0 - bet;
			
		if(card1Value == card2Value)
			return 0;
			
		return bet;
	}
	
	/// <summary>
	/// makeCards puts row i at y = 7 - 0.75 × i, so the ninth row, Royal Flush, sits at 1.
	/// </summary>
	public override float getPayTableRowHeight (){
		return 0.75f;
	}
	
	public override float getPayTableStartY (){
		return 7f;
	}
}
