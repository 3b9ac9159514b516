/*
 * Holds one deck, the current hand and the phase number. Deal must run first: it builds a fresh
 * five-card Hand, and Draw then replaces each card not marked held with more cards from the same
 * deck.
 */
using UnityEngine;

public class Game {
	
	public const int PHASE_BET = 0;
	public const int PHASE_DEAL = 1;
	public const int PHASE_SELECT = 2;
	public const int PHASE_DRAW = 3;
	public const int PHASE_PAY = 4;
	public const int PHASE_DOUBLEUP = 5;
	
	private Hand hand;
	private Deck deck;
	private int phase;
	private int playerCardIndex;
	
	public Game(int deckType)
	{
		deck = new Deck(deckType);
	}	
	
	public Game()
	{
		deck = new Deck(Deck.DECK_TYPE_NORMAL);
	}
	
	void Start () {
	    
	}
	
	void Update () {
	    
	}
	
	public void Deal()
	{
		hand = new Hand();
		
		for(int i = 0; i < 5; i++)
		{
			Card c = deck.Deal();
			hand.setCard(i, c);
		}
	}
	
	public void Draw()
	{
		for(int i = 0; i < 5; i++)
		{
			if(!hand.isHeld(i))
			{
				hand.setCard(i, deck.Deal());
			}
		}
	}
	
	public Hand getHand()
	{
		return hand;
	}
	
	public void setPhase(int phase)
	{
		this.phase = phase;
		// Routing phase changes through this method means the button lights refresh on every
		// change.
		makeCards.setButtonLights();
	}
	
	public int getPhase()
	{
		return this.phase;
	}
	
	public void setPlayerCardIndex(int index)
	{
		playerCardIndex = index;
	}
	
	public int getPlayerCardIndex()
	{
		return playerCardIndex;
	}
}
