/*
 * Builds a 52- or 53-card deck of the chosen variant, shuffles it once in the constructor, and
 * then deals cards one at a time from the front of the list.
 */
using UnityEngine;
using System.Collections;

public class Deck {
	
	private ArrayList cards;
	
	private const int SHUFFLE_ITERATIONS = 500;

	public const int DECK_TYPE_NORMAL = 0;
	public const int DECK_TYPE_DEUCES = 1;
	public const int DECK_TYPE_JOKERS = 2;

	
	public Deck(int deckType){
		if(deckType == DECK_TYPE_NORMAL){
			cards = new ArrayList();
			
			for(int suit = 0; suit < 4; suit++){
				for(int num = 1; num < 14; num++){
					cards.Add(new Card(num,suit));
				}
			}
		}else if(deckType == DECK_TYPE_DEUCES){
			cards = new ArrayList();
			
			for(int suit = 0; suit < 4; suit++){
				for(int num = 1; num < 14; num++){
					// In the deuces variant, all four rank-2 cards are built as wild.
					if(num == 2){
						cards.Add(new Card(num,suit, true));
					}else{
						cards.Add(new Card(num,suit));
					}
				}
			}
		}else if(deckType == DECK_TYPE_JOKERS){
			cards = new ArrayList();
			
			for(int suit = 0; suit < 4; suit++){
				for(int num = 1; num < 14; num++){
					cards.Add(new Card(num,suit));
				}
			}
			// The joker has rank and suit -1 and is wild, which brings this deck to 53 cards.
			cards.Add(new Card(-1, -1, true));
		}
		shuffle();
	}
	
	public void shuffle(){
		for(int i = 0; i < SHUFFLE_ITERATIONS; i++){
			// Random.Range with int arguments excludes the maximum, so both indices fall in
			// 0..Count-1. When pos1 equals pos2 the swap does nothing.
			int pos1 = Random.Range(0, cards.Count);
			int pos2 = Random.Range(0, cards.Count);
			
			Card tmp = (Card)cards[pos1];
			cards[pos1] = cards[pos2];
			cards[pos2] = tmp;
		}
	}
	
	public Card Deal(){
		// Dealing from an empty deck throws ArgumentOutOfRangeException here.
		Card tmp = (Card)cards[0];
		cards.RemoveAt(0);
		return tmp;
	}
}
