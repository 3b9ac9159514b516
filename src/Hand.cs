/*
 * Holds five cards with their hold flags and answers the rank questions the game types ask. Most
 * checks work on a sorted copy from sortHand, which puts wild cards first and the other cards in
 * ascending value. getPattern encodes that copy as a string. isStraight first calls
 * hasNonWildPair, so wild cards can fill gaps but are never counted as part of a pair.
 */
using UnityEngine;

public class Hand {
	private Card[] cards;
	private bool[] held;
	
	public Hand()
	{
		cards = new Card[5];
		held = new bool[5];
		for(int i = 0; i < 5; i++)
		{
			held[i] = false;
		}
	}
	
	public void setCard(int index, Card c)
	{
		cards[index] = c;
	}
	
	public Card[] getCards()
	{
		return cards;
	}
	
	// toggles whether or not card at specified index
	// is held
	// returns true if card is now held
	// returns false if card is now not held
	public bool toggleHold(int index)
	{
		held[index] = !held[index];
		return held[index];
	}
	
	public bool isHeld(int index)
	{
		return held[index];
	}
	
	public bool hasWild()
	{
		for (int i = 0; i < 5; i++)
		{
			if(cards[i].isWild())
				return true;
		}
		return false;
	}
	
	public bool isFlush()
	{
		int suit = -1;
		
		// Takes the suit of the first non-wild card. If all five cards are wild, the suit stays -1
		// and the second loop has nothing to reject, so the hand counts as a flush.
		for(int i=0; suit<0 && i<5; i++)
		{
			if(!cards[i].isWild())
				suit = cards[i].getSuit();
		}
		
		for (int i=0; i<5; i++)
		{
			if(!cards[i].isWild() && cards[i].getSuit() != suit)
				return false;
		}
		
		return true;
	}

	public string getPattern() {
		string pattern = string.Empty;
		Hand temp = sortHand ();
		string[] s = new string[5];
		for (int i=0; i<5; i++) {
			if(temp.getCards()[i].isWild()) s[i] = "W";
			else if (i == 0) s[i] = "0";
			else 
			if(i>0){
				// A wild card, or a card repeating the previous value, writes 0, while a new value
				// writes 1. For example, W,5,5,9,9 gives W0010.
				if(s[i-1].Equals("W") || temp.getCards()[i-1].getValue() == temp.getCards()[i].getValue()) s[i] = "0";
				else s[i] = "1";
				}
				
		}
		for (int i=0; i<5; i++)
			pattern += s[i];
		return pattern;
	}
	
	public Hand sortHand()
	{
		Hand sorted = new Hand();
		Card[] tempHand = new Card[5];
		
		for (int i=0; i<5; i++)
		{
			tempHand[i] = this.getCards()[i];
		}
		
		for(int i=3; i>=0; i--)
		{
			for(int j=0; j<=i; j++)
			{
				if(!tempHand[j].isWild())
				{
					// A non-wild card swaps places with a wild neighbour, so wild cards bubble to
					// the front while the non-wild cards sort by value.
					if(tempHand[j+1].isWild() || tempHand[j].getValue() > tempHand[j+1].getValue())
					{
						Card c = tempHand[j];
						tempHand[j] = tempHand[j+1];
						tempHand[j+1] = c;
					}
				}
			}
		}
		
		for(int i=0; i<5; i++)
		{
			sorted.setCard(i, tempHand[i]);
		}
		
		return sorted;
	}
	
	public Card[] getNonWild()
	{
		System.Collections.Generic.List<Card> nonWildCards = new System.Collections.Generic.List<Card>();
		
		for(int i=0; i<5; i++)
		{
			if(!this.getCards()[i].isWild())
				nonWildCards.Add(this.getCards()[i]);
		}
		
		return nonWildCards.ToArray();
	}
	
	
	public bool hasNonWildPair()
	{
		Card[] cards = this.getNonWild();
		for(int i=0; i<cards.Length-1; i++)
		{
			for(int j=i+1; j<cards.Length; j++)
			{
				if(cards[i].getValue() == cards[j].getValue())
					return true;
			}
		}
		
		return false;
	}
	
	public bool containsValue(int value)
	{
		for(int i=0; i<5; i++)
		{
			if(this.getCards()[i].getValue() == value)
				return true;
		}
		
		return false;
	}
	
	public bool isStraight()
	{
		if(this.hasNonWildPair())
			return false;
			
		Hand sh = this.sortHand();
			
		int lowestCardPosition = 4;
		// Counting down leaves the index of the first non-wild card. If all five cards are wild,
		// it stays 4.
		for(int i=4; i>=0; i--)
		{
			if(!sh.getCards()[i].isWild())
				lowestCardPosition = i;
		}
		
		bool straight = false;
		
		// standard wheel
		int sum = 0;
		// The differences add up to the highest value minus the lowest, so a sum of up to 4 means
		// wild cards can fill the gaps. For example, W,3,4,6,7 sums to 4.
		for(int i=lowestCardPosition; i<4; i++)
		{
			sum += sh.getCards()[i+1].getValue() - sh.getCards()[i].getValue();
		}
		
		if(sum <= 4)
			straight = true;
		
		// ace high
		bool aceHigh = (sh.getCards()[lowestCardPosition].getValue() == 1);
		if(aceHigh)
		{
			for(int i=lowestCardPosition+1; i<5; i++)
			{
				if(sh.getCards()[i].getValue() < 10)
					aceHigh = false;
			}
		}
		
		straight = straight || aceHigh;
		
		return straight;
	}
	
	public int valueCount(int value)
	{
		int count = 0;
		
		// Wild cards are counted by their own value too.
		for(int i=0; i<5; i++)
		{
			if(cards[i].getValue() == value)
				count++;
		}
		
		return count;
	}
	
	public override string ToString() {
		
		string temp = string.Empty;
		
		for(int i=0; i<5; i++)
		{
			temp += "[" + getCards()[i].getValue() + "," + getCards()[i].getSuit() + "]  ";
		}
		
		return temp;
		
	}
}
