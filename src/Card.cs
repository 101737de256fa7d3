/*
 * Memory card for mini game 1: a click turns a face-down card to 180 degrees, and the first card
 * opened is stored as MiniGame1.LastCard. When a second card finishes turning, the two CardIds are
 * compared: a match counts a pair and clears LastCard, and a mismatch turns both back and releases
 * input in CheckFinal.
 */
using UnityEngine;

public class Card : MonoBehaviour {
	private int cardId;
	private bool isFaceUp;
	
	void OnMouseUp () {
		// Clicks are ignored before the start, on open cards, and while a pair is being resolved.
		if(Main.O.IsPlay && !isFaceUp && MiniGame1.O.IsStart && !MiniGame1.O.IsAnimated) {
			FaceUp();
		}
	}
	
	void FaceUp () {
		iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0f, 180f, 0f), "time", 0.5f,
			"onstart", "CheckCardStart", "oncomplete", "CheckCardComplete"));
	}
	
	void CheckCardStart () {
		isFaceUp = true;
		if(!MiniGame1.O.LastCard) {
			MiniGame1.O.LastCard = this;
		}
		else if(MiniGame1.O.LastCard != this) {
			MiniGame1.O.IsAnimated = true;
		}
	}
	
	void CheckCardComplete () {
		// For the first card LastCard is itself, so finishing its turn does nothing and it waits
		// for a partner.
		if(MiniGame1.O.LastCard != this) {
			if(MiniGame1.O.LastCard.CardId == cardId) {
				MiniGame1.O.CardOpened++;
				MiniGame1.O.IsAnimated = false;
				MiniGame1.O.LastCard = null;
			}
			else {
				FaceDown();
			}
		}
	}
	
	void FaceDown () {
		iTween.RotateTo(MiniGame1.O.LastCard.gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 0f), "time", 0.3f));
		iTween.RotateTo(gameObject, iTween.Hash("rotation", new Vector3(0f, 0f, 0f), "time", 0.3f, "oncomplete", "CheckFinal"));
	}
	
	/// <summary>
	/// Runs when the second card's turn back ends, freeing both cards and the next pick.
	/// </summary>
	void CheckFinal () {
		isFaceUp = false;
		MiniGame1.O.LastCard.IsFaceUp = false;
		MiniGame1.O.IsAnimated = false;
		MiniGame1.O.LastCard = null;
	}
	
	public int CardId {
		get {return cardId;}
		set {cardId = value;}
	}
	
	public bool IsFaceUp {
		get {return isFaceUp;}
		set {isFaceUp = value;}
	}
}
