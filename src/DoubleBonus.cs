/*
 * Scores five-card hands with a pay table that splits four of a kind by the value of the four and
 * by the fifth card. getWinName tests ranks from Royal Flush down and returns the first match.
 * getWinPayout looks that name up in the pay table, and the highlight methods mark rows by the
 * same strings.
 */
using System.Collections.Generic;

	
public class DoubleBonus : GameType {
	List<PayTableRow> payTable;
	
	public DoubleBonus() 
	{
		payTable = new List<PayTableRow>();
		payTable.Add (new PayTableRow("Jacks or Better", 1));
		payTable.Add (new PayTableRow("Two Pairs", 1));
		payTable.Add (new PayTableRow("Three of a Kind", 2));
		payTable.Add (new PayTableRow("Straight", 4));
		payTable.Add (new PayTableRow("Flush", 7));
		payTable.Add (new PayTableRow("Full House", 9));
		payTable.Add (new PayTableRow("Four of a Kind 5-K", 50));
		payTable.Add (new PayTableRow("Four 2s, 3s, 4s", 80));
		payTable.Add (new PayTableRow("Four 2s, 3s, 4s With A, 2, 3, 4", 160));
		payTable.Add (new PayTableRow("Four Aces", 400));
		payTable.Add (new PayTableRow("Four Aces With 2, 3, 4", 800));
		payTable.Add (new PayTableRow("Straight Flush", 50));
		payTable.Add (new PayTableRow("Royal Flush", 800));
	}
	
	public override int getDeckType ()
	{
		return Deck.DECK_TYPE_NORMAL;
	}
	
	public override string getWinName (Hand h)
	{
		if(h.isFlush () && h.isStraight () && h.containsValue(10) && h.containsValue(1))
			return "Royal Flush";
			
		if(h.isFlush() && h.isStraight())
			return "Straight Flush";
			
		string pattern = h.getPattern();
		
		// The sorted patterns 00001 and 01000 mean four equal values plus one other card. For
		// example, 3,3,3,3,9 gives 00001 and 3,9,9,9,9 gives 01000.
		if(pattern.Equals("00001") || pattern.Equals("01000"))
		{
			if(h.valueCount(1) == 4)
			{
				// With four cards of value 1, exactly one card of value 2, 3 or 4 is the kicker.
				// For example, 1,1,1,1,3 pays the 800 row.
				if(h.valueCount(2) + h.valueCount(3) + h.valueCount(4) == 1)
					return "Four Aces With 2, 3, 4";
				
				return "Four Aces";
			}
			
			if(h.valueCount(2) == 4 || h.valueCount(3) == 4 || h.valueCount(4) == 4)
			{
				// The four matching cards have a count of 4, so only the kicker can bring one of
				// these counts to 1. For example, 4,4,4,4,1 qualifies and 4,4,4,4,9 does not.
				if(h.valueCount(1) == 1 || h.valueCount(2) == 1 || h.valueCount(3) == 1 || h.valueCount(4) == 1)
					return "Four 2s, 3s, 4s With A, 2, 3, 4";
				
				return "Four 2s, 3s, 4s";
			}
			
			return "Four of a Kind 5-K";
		}
		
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
		
		if(h.hasNonWildPair())
		{
			// i runs from 10 to 13, and (i % 13) + 1 gives the values 11, 12, 13 and then 1
			// (because 13 % 13 = 0). Only a pair of one of those values pays.
			for(int i=10; i<14; i++)
			{
				int valueCount = 0;
				
				for(int j=0; j<5; j++)
				{
					if(h.getCards()[j].getValue() == (i % 13) + 1)
						valueCount++;
				}
				if(valueCount >= 2)
					return "Jacks or Better";
			}
		}
			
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
		// Only value 1 is promoted, to 14, here. The return is -bet when card 0 is higher, 0 on a
		// tie and bet otherwise.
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
	
	public override float getPayTableRowHeight (){
		return 0.7f;
	}
	
	public override float getPayTableStartY (){
		return 7f;
	}
}
