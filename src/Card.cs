/*
 * Immutable playing card holding a rank, a suit index and a wild flag. The two-argument
 * constructor always makes a non-wild card, and Deck uses it for ordinary cards.
 */
using UnityEngine;

public class Card {
	
	private int value;
	
	private int suit;

	private bool is_wild;
	
	public Card(int value, int suit){
		this.value = value;
		this.suit = suit;
		this.is_wild = false;
	}

	public Card(int value, int suit, bool is_wild){
		this.value = value;
		this.suit = suit;
		this.is_wild = is_wild;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public int getValue(){
		return this.value;	
	}
	
	public int getSuit(){
		return this.suit;	
	}

	public bool isWild(){
		return is_wild;	
	}


	
}
