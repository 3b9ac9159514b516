/*
 * Scores five-card hands for a variant whose cards can report themselves wild. getWinName tests
 * ranks from best to worst and returns the first match. getWinPayout turns that name into a payout
 * through the pay table built in the constructor, and the highlight methods mark table rows by the
 * same name strings. A rank name that matches no row, such as "Nothing", pays 0.
 */
using System.Collections.Generic;

public class DeucesWild : GameType {
	List<PayTableRow> payTable;
	
	public DeucesWild() 
	{
		// Rows run from lowest to highest paying, but getWinPayout and highlightWin find a row by
		// its name, not by its position.
		payTable = new List<PayTableRow>();
		payTable.Add (new PayTableRow("Three of a Kind", 1));
		payTable.Add (new PayTableRow("Straight", 2));
		payTable.Add (new PayTableRow("Flush", 2));
		payTable.Add (new PayTableRow("Full House", 3));
		payTable.Add (new PayTableRow("Four of a Kind", 5));
		payTable.Add (new PayTableRow("Straight Flush", 9));
		payTable.Add (new PayTableRow("Five of a Kind", 15));
		payTable.Add (new PayTableRow("Wild Royal Flush", 25));
		payTable.Add (new PayTableRow("Four Deuces", 200));
		payTable.Add (new PayTableRow("Royal Flush", 800));
	}
	
	public override int getDeckType ()
	{
		return Deck.DECK_TYPE_DEUCES;
	}
	
	public override string getWinName (Hand h)
	{
		// A natural royal must hold no value 2 card, so a royal completed with deuces falls
		// through to the Wild Royal Flush check below.
		if(h.isFlush () && h.isStraight ()
			&& h.containsValue(10) && h.containsValue(1) &&
			!h.containsValue(2))
			return "Royal Flush";
			
		if(h.valueCount(2) == 4)
			return "Four Deuces";
		
		string pattern = h.getPattern();
		
		// A hand that is both flush and straight but has no values from 3 to 9 can only hold
		// values 10 to 13, value 1 and value 2.
		if(h.isFlush() && h.isStraight() && h.valueCount(3) + h.valueCount(4) + h.valueCount(5) + h.valueCount(6) + h.valueCount(7)
			+ h.valueCount(8) + h.valueCount(9) == 0)
			return "Wild Royal Flush";
			
		if(pattern.Equals("W0000") || pattern.Equals("WW000") ||
			pattern.Equals("WWW00"))
			return "Five of a Kind";
			
		if(h.isFlush() && h.isStraight())
			return "Straight Flush";
		
		// Order matters here: W0100 (a wild plus three of a kind, e.g. W,5,9,9,9) is also in the
		// Full House list but is caught here first.
		if(pattern.Equals("00001") || pattern.Equals("01000") ||
			pattern.Equals("W0100") || pattern.Equals("W0001") ||
			pattern.Equals("WW010") || pattern.Equals("WW001") ||
			pattern.Equals("WWW01"))
			return "Four of a Kind";
		
		if(pattern.Equals("00100") || pattern.Equals("00010") ||
			pattern.Equals("W0100") || pattern.Equals("WW010") ||
			pattern.Equals("W0010"))
			return "Full House";
			
		if(h.isFlush())
			return "Flush";
		
		if(h.isStraight())
			return "Straight";
		
		if(pattern.Equals("00011") || pattern.Equals("01001") ||
			pattern.Equals("01100") || pattern.Equals("WW011") ||
			pattern.Equals("W0011") || pattern.Equals("W0110") ||
			pattern.Equals("W0101"))
			return "Three of a Kind";
		
		return "Nothing";
	}
	
	public override int getWinPayout (Hand h, int bet)
	{
		string winName = getWinName(h);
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
	
	public override int evaluateDouble (Hand h, int selectedIndex, int bet)
	{
		// Card 0 is compared with the selected card. Value 1 becomes 14 and value 2 becomes 15, so
		// deuces outrank every other card. The result is -bet when card 0 is higher, 0 on a tie
		// and +bet otherwise.
		int card1Value = h.getCards()[0].getValue();
		
		if(card1Value == 1)
			card1Value = 14;
			
		if(card1Value == 2)
			card1Value = 15;
			
		int card2Value = h.getCards()[selectedIndex].getValue();
		
		if(card2Value == 1)
			card2Value = 14;
			
		if(card2Value == 2)
			card2Value = 15;
		
		if(card1Value > card2Value)
			return 0 - bet;
			
		if(card1Value == card2Value)
			return 0;
			
		return bet;
	}
	
	public override float getPayTableRowHeight (){
		return 0.75f;
	}
	
	public override float getPayTableStartY (){
		return 7f;
	}
}
