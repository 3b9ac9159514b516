/*
 * Runs one poker game scene. Start picks the rules object from Settings.gameType, builds five card
 * texts and a grid of pay cells (one row per hand, one column per bet from 1 to 5), and labels the
 * buttons. Each Update turns clicked buttons into actions through InputMatrix for the current
 * phase, advances the card flips, and moves the phase on when every card has landed or the camera
 * turn ends. Credits live in Settings.currentCredits: deal takes the bet, and pay or payDouble
 * adds the result. The static methods reach the scene through the instance that Start stores.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The game scene's controller: the buttons give inputs, InputMatrix turns them into actions
/// for the phase, and the cards and the camera turn until the phase moves on.
/// </summary>
public class makeCards : MonoBehaviour {
	private const float CAMERA_MOVE_TIME = 1.0f;
	/// <summary>
	/// Indexed by card value minus 1: value 1, the ace, gives A, and 13 gives K.
	/// </summary>
	private static string[] VALUES = { "A", "2", "3", "4", "5", "6", "7", "8", "9", "10", "J", "Q", "K" };
	private const string SUITS = "♣♦♥♠";
	
	/// <summary>
	/// Not assigned in this class; showCredits writes to both, so they must be set before the first
	/// Update.
	/// </summary>
	public static GUIText score;
	public static GUIText bet;
	public static AudioClip sound_bet;
	public static AudioClip sound_button;
	/// <summary>
	/// Static, so it is shared across instances and level loads; this class only ever sets it to
	/// true.
	/// </summary>
	public static bool initialLightSet;
	
	/// <summary>
	/// Set in Start. The static methods reach the scene through it, so they must not run before
	/// Start.
	/// </summary>
	private static makeCards current;
	
	// Scene wiring; the buttons are in the order of InputMatrix's INPUT_* constants.
	public GenericButtonScript[] buttons;
	public HoldLight[] holdLights;
	public Transform cameraTransform;
	public SetHandName handName;
	public SetValue winValue;
	public Generic3DText winText;
	
	private GameType gameType;
	private Game game;
	private InputMatrix inputMatrix;
	/// <summary>
	/// Stays between 1 and 5.
	/// </summary>
	private int currentBet = 1;
	private TextMesh[] cards = new TextMesh[5];
	/// <summary>
	/// Null means the card is at rest; moveCards clears each entry when its face-up turn ends.
	/// </summary>
	private CardRotator[] rotators = new CardRotator[5];
	/// <summary>
	/// Indexed by pay-table row, then by bet minus 1.
	/// </summary>
	private PayTextScript[,] payTexts;
	private CameraRotator cameraRotator;
	/// <summary>
	/// The phase to return to once the camera turn ends.
	/// </summary>
	private int keptPhase;
	
	void Start () {
		current = this;
		// Any other setting gives DoubleBonus.
		if(Settings.gameType == GameType.JACKS_OR_BETTER)
			gameType = new JacksOrBetter();
		else if(Settings.gameType == GameType.DEUCES_WILD)
			gameType = new DeucesWild();
		else if(Settings.gameType == GameType.JOKER_POKER)
			gameType = new JokerPoker();
		else
			gameType = new DoubleBonus();
		
		inputMatrix = new InputMatrix();
		game = new Game(gameType.getDeckType());
		// This first game has no hand dealt; deal and the double deal replace it through newHand.
		game.setPhase(InputMatrix.PHASE_BET);
		
		for(int i = 0; i < 5; i++){
			GameObject card = new GameObject("playCard" + i);
			// The cards stand 2.5 apart, at x = -5, -2.5, 0, 2.5 and 5.
			card.transform.position = new Vector3(i * 2.5f - 5f, 0f, 0f);
			cards[i] = card.AddComponent<TextMesh>();
			holdLights[i].setOn(false);
			buttons[InputMatrix.INPUT_CARD_0 + i].setText("HOLD", "");
		}
		
		List<PayTableRow> payTable = gameType.getPayTable();
		payTexts = new PayTextScript[payTable.Count, 5];
		for(int i = 0; i < payTable.Count; i++){
			float y = gameType.getPayTableStartY() - i * gameType.getPayTableRowHeight();
			GameObject row = new GameObject("payRow" + i);
			row.transform.position = new Vector3(-6f, y, 5f);
			row.AddComponent<TextMesh>();
			row.AddComponent<HandTextScript>().setName(payTable[i].getName());
			for(int b = 0; b < 5; b++){
				GameObject cell = new GameObject("pay" + i + "x" + (b + 1));
				cell.transform.parent = row.transform;
				cell.transform.position = new Vector3(b * 2f, y, 5f);
				cell.AddComponent<TextMesh>();
				payTexts[i, b] = cell.AddComponent<PayTextScript>();
				// Cell b holds the payout for a bet of b + 1: Jacks or Better's royal in column 4
				// shows 800 × 5 = 4000.
				payTexts[i, b].setValue(payTable[i].getPayout(b + 1));
			}
		}
		
		buttons[InputMatrix.INPUT_BETONE].setText("BET", "ONE");
		buttons[InputMatrix.INPUT_BETMAX].setText("BET", "MAX");
		buttons[InputMatrix.INPUT_LEFT].setText("MOVE", "LEFT");
		buttons[InputMatrix.INPUT_DOUBLE].setText("DOUBLE", "UP");
		buttons[InputMatrix.INPUT_MENU].setText("MENU", "");
	}
	
	void Update () {
		// Once after the level loads, when the buttons' own Start has turned them off.
		if(!initialLightSet){
			setButtonLights();
			showCredits();
			initialLightSet = true;
		}
		
		// The phase is read again for each button, so an action taken for one button in this frame
		// changes what a later clicked button does.
		for(int i = 0; i < buttons.Length; i++){
			if(buttons[i].wasClicked())
				doAction(inputMatrix.getAction(game.getPhase(), i));
		}
		
		// Cards keep turning during a camera move. Their landing is acted on only on a later
		// frame, after the kept phase is restored, since landed stays true while every rotator is
		// null.
		bool landed = moveCards();
		int phase = game.getPhase();
		if(phase == InputMatrix.PHASE_CAMERA_MOVE){
			if(cameraRotator.isComplete()){
				setY(cameraTransform, cameraRotator.getFinalDegrees());
				game.setPhase(keptPhase);
			}else{
				setY(cameraTransform, cameraRotator.getCurrentDegrees());
			}
		}else if(landed){
			// Each turning phase moves on only when all five cards are at rest.
			if(phase == InputMatrix.PHASE_DEAL)
				game.setPhase(InputMatrix.PHASE_SELECT);
			else if(phase == InputMatrix.PHASE_DRAW)
				pay();
			else if(phase == InputMatrix.PHASE_DOUBLE_DEAL)
				game.setPhase(InputMatrix.PHASE_DOUBLE_SELECT);
			else if(phase == InputMatrix.PHASE_DOUBLE_PAY)
				payDouble();
		}
	}
	
	void doAction(int action){
		if(action == InputMatrix.ACTION_BETONE){
			// Cycles from 1 to 5: 4 gives 5, and 5 gives 1.
			currentBet = currentBet % 5 + 1;
			AudioSource.PlayClipAtPoint(sound_bet, transform.position);
			showCredits();
		}else if(action == InputMatrix.ACTION_BETMAX){
			currentBet = 5;
			showCredits();
			// Bet max deals at once with the new bet.
			deal();
		}else if(action == InputMatrix.ACTION_DEAL){
			deal();
		}else if(action >= InputMatrix.ACTION_TOGGLEHOLD_0 && action <= InputMatrix.ACTION_TOGGLEHOLD_4){
			int index = action - InputMatrix.ACTION_TOGGLEHOLD_0;
			// The light follows toggleHold's result, so the light and the hold stay in step.
			holdLights[index].setOn(game.getHand().toggleHold(index));
		}else if(action == InputMatrix.ACTION_DRAW){
			game.Draw();
			// Cards that are not held turn face down; moveCards then turns each one up again,
			// showing the card the hand holds at that point.
			for(int i = 0; i < 5; i++){
				if(!game.getHand().isHeld(i))
					rotators[i] = new CardRotator(CardRotator.FACE_BACK, Time.time, flipTime());
			}
			game.setPhase(InputMatrix.PHASE_DRAW);
		}else if(action == InputMatrix.ACTION_DOUBLE_DEAL){
			// Card 0 is the dealer's; cards 1 to 4 stay face down until one is picked.
			if(newHand()){
				rotators[0] = new CardRotator(CardRotator.FACE_FORWARD, Time.time, flipTime());
				game.setPhase(InputMatrix.PHASE_DOUBLE_DEAL);
			}
		}else if(action >= InputMatrix.ACTION_DOUBLE_SELECT_1 && action <= InputMatrix.ACTION_DOUBLE_SELECT_4){
			// The select actions map in order to card indexes 1 to 4.
			int index = action - InputMatrix.ACTION_DOUBLE_SELECT_1 + 1;
			game.setPlayerCardIndex(index);
			rotators[index] = new CardRotator(CardRotator.FACE_FORWARD, Time.time, flipTime());
			game.setPhase(InputMatrix.PHASE_DOUBLE_PAY);
		}else if(action == InputMatrix.ACTION_MOVE_LEFT){
			keptPhase = game.getPhase();
			// Ends CAMERA_MOVE_TIME from now and starts from the camera's present y angle; -90 is
			// passed as the turn.
			cameraRotator = new CameraRotator(Time.time + CAMERA_MOVE_TIME, cameraTransform.eulerAngles.y, -90f);
			game.setPhase(InputMatrix.PHASE_CAMERA_MOVE);
		}else if(action == InputMatrix.ACTION_MENU){
			// The settings are written before the level changes to the menu.
			Settings.saveToFile();
			Application.LoadLevel("menu");
		}
	}
	
	void deal(){
		// Nothing is charged when newHand refuses.
		if(!newHand())
			return;
		Settings.currentCredits -= currentBet;
		showCredits();
		for(int i = 0; i < 5; i++)
			rotators[i] = new CardRotator(CardRotator.FACE_FORWARD, Time.time + i * flipTime(), flipTime());
		game.setPhase(InputMatrix.PHASE_DEAL);
	}
	
	/// <summary>
	/// A fresh deck and hand, every card face down; false, with nothing done, when the credits are
	/// below the bet.
	/// </summary>
	bool newHand(){
		if(Settings.currentCredits < currentBet)
			return false;
		// A new Game for each hand gives a fresh deck; the callers set its phase right after.
		game = new Game(gameType.getDeckType());
		game.Deal();
		gameType.clearHighlights();
		showHighlights();
		handName.setName("");
		winValue.setValue(0);
		for(int i = 0; i < 5; i++){
			// A face-down card shows as blank text.
			cards[i].text = "";
			setY(cards[i].transform, 0f);
			holdLights[i].setOn(false);
		}
		return true;
	}
	
	/// <summary>
	/// Turns the cards; a card shows its face once it starts to turn up. True when none is turning.
	/// </summary>
	bool moveCards(){
		bool landed = true;
		for(int i = 0; i < 5; i++){
			CardRotator rotator = rotators[i];
			// A staggered card that has not started yet keeps its rotator, so the hand does not
			// count as landed.
			if(rotator != null && rotator.hasStarted()){
				setY(cards[i].transform, rotator.getY());
				if(rotator.getTargetOrientation() == CardRotator.FACE_FORWARD){
					// Set on every frame of the upward turn, from the hand as it is at that
					// moment.
					cards[i].text = faceName(game.getHand().getCards()[i]);
					// The flip sound plays once per turn, on the first frame inside the rotator's
					// threshold.
					if(rotator.isWithinSoundThreshold() && !rotator.soundHasPlayed()){
						AudioSource.PlayClipAtPoint(sound_bet, transform.position);
						rotator.setSoundPlayed(true);
					}
					if(rotator.isExpired())
						rotators[i] = null;
				}else if(rotator.isExpired()){
					// Face down: the new card turns up.
					cards[i].text = "";
					// The face-up turn starts only after the face-down turn expires, so a drawn
					// card lands only after both turns.
					rotators[i] = new CardRotator(CardRotator.FACE_FORWARD, Time.time, flipTime());
				}
			}
			landed = landed && rotators[i] == null;
		}
		return landed;
	}
	
	void pay(){
		gameType.clearHighlights();
		string name = gameType.getWinName(game.getHand());
		// The bet was taken in deal, so this adds the full payout: a Flush in Jacks or Better at
		// bet 2 adds 12.
		int payout = gameType.getWinPayout(game.getHand(), currentBet);
		Settings.currentCredits += payout;
		gameType.highlightWin(name);
		showHighlights();
		handName.setName(name);
		showWin(payout);
		game.setPhase(InputMatrix.PHASE_BET);
	}
	
	void payDouble(){
		int change = gameType.evaluateDouble(game.getHand(), game.getPlayerCardIndex(), currentBet);
		Settings.currentCredits += change;
		handName.setName(change > 0 ? "You Win" : change < 0 ? "You Lose" : "Tie");
		// The change is credited as it is, a loss included, but only a gain is shown as a win.
		showWin(change > 0 ? change : 0);
		game.setPhase(InputMatrix.PHASE_BET);
	}
	
	void showWin(int won){
		winValue.setValue(won);
		showCredits();
		if(won > 0){
			winText.setText("WIN " + won);
			winText.startAnimation();
		}
	}
	
	/// <summary>
	/// Lights the cell of the highlighted row in the bet's column, and no other.
	/// </summary>
	void showHighlights(){
		// A win at bet 3 lights column 2 of its row.
		List<PayTableRow> payTable = gameType.getPayTable();
		for(int i = 0; i < payTable.Count; i++){
			for(int b = 0; b < 5; b++)
				payTexts[i, b].setHighlight(payTable[i].getHighlight() && b == currentBet - 1);
		}
	}
	
	void showCredits(){
		score.text = "Credits: " + Settings.currentCredits;
		bet.text = "Bet: " + currentBet;
	}
	
	float flipTime(){
		// Settings.gameSpeed indexes Speed.flipTimes, so it must be 0 to 4: 2 (Normal) gives 0.4
		// s.
		return Speed.flipTimes[Settings.gameSpeed];
	}
	
	string faceName(Card card){
		if(card.getValue() == -1)
			return "JOKER";
		// Value 12 of suit 2 gives Q♥. The joker's -1 is handled above because it would index
		// VALUES at -2.
		return VALUES[card.getValue() - 1] + SUITS[card.getSuit()];
	}
	
	static void setY(Transform t, float y){
		// Vector3 is a struct, so the angles are copied, changed and written back whole.
		Vector3 angles = t.eulerAngles;
		angles.y = y;
		t.eulerAngles = angles;
	}
	
	/// <summary>
	/// Lights each button whose input has an action in the phase.
	/// </summary>
	public static void setButtonLights(){
		// Reads current, so Start must have run on the scene's makeCards.
		int phase = current.game.getPhase();
		for(int i = 0; i < current.buttons.Length; i++)
			current.buttons[i].setOn(current.inputMatrix.getAction(phase, i) != InputMatrix.ACTION_NONE);
		// The deal button draws while cards may be held.
		current.buttons[InputMatrix.INPUT_DEAL].setText(phase == InputMatrix.PHASE_SELECT ? "DRAW" : "DEAL", "");
	}
	
	public static void playButtonSound(){
		AudioSource.PlayClipAtPoint(sound_button, current.transform.position);
	}
}
