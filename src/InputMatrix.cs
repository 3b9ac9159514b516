/// <summary>
/// Maps a phase number and an input number to an action number through a 10 by 11 table filled in
/// the constructor, and getAction is a plain lookup. Any pair that is not set keeps the int default
/// of 0, which is ACTION_NONE. As a result, the pay, double decide, double deal, double pay and
/// camera move phases do nothing for any input. In the double select phase only cards 1 to 4 are
/// mapped, matching evaluateDouble, which compares card 0 against the selected card. A phase
/// outside 0 to 9 or an input outside 0 to 10 throws IndexOutOfRangeException.
/// </summary>
public class InputMatrix {
	public const int PHASE_BET = 0;
	public const int PHASE_DEAL = 1;
	public const int PHASE_SELECT = 2;
	public const int PHASE_DRAW = 3;
	public const int PHASE_PAY = 4;
	public const int PHASE_DOUBLE_DECIDE = 5;
	public const int PHASE_DOUBLE_DEAL = 6;
	public const int PHASE_DOUBLE_SELECT = 7;
	public const int PHASE_DOUBLE_PAY = 8;
	public const int PHASE_CAMERA_MOVE = 9;
	
	public const int INPUT_BETONE = 0;
	public const int INPUT_CARD_0 = 1;
	public const int INPUT_CARD_1 = 2;
	public const int INPUT_CARD_2 = 3;
	public const int INPUT_CARD_3 = 4;
	public const int INPUT_CARD_4 = 5;
	public const int INPUT_BETMAX = 6;
	public const int INPUT_DEAL = 7;
	public const int INPUT_LEFT = 8;
	public const int INPUT_DOUBLE = 9;
	public const int INPUT_MENU = 10;
	
	public const int ACTION_NONE = 0;
	public const int ACTION_BETONE = 1;
	public const int ACTION_TOGGLEHOLD_0 = 2;
	public const int ACTION_TOGGLEHOLD_1 = 3;
	public const int ACTION_TOGGLEHOLD_2 = 4;
	public const int ACTION_TOGGLEHOLD_3 = 5;
	public const int ACTION_TOGGLEHOLD_4 = 6;
	public const int ACTION_DEAL = 7;
	public const int ACTION_DRAW = 8;
	public const int ACTION_DOUBLE_DEAL = 9;
	public const int ACTION_DOUBLE_NO = 10;
	public const int ACTION_DOUBLE_SELECT_1 = 11;
	public const int ACTION_DOUBLE_SELECT_2 = 12;
	public const int ACTION_DOUBLE_SELECT_3 = 13;
	public const int ACTION_DOUBLE_SELECT_4 = 14;
	public const int ACTION_BETMAX = 15;
	public const int ACTION_MOVE_LEFT = 16;
	public const int ACTION_MENU = 17;
	
	private int[,] matrix;
	
	public InputMatrix (){
		matrix = new int[10, 11];
		
		matrix[PHASE_BET, INPUT_BETONE] = ACTION_BETONE;
		matrix[PHASE_BET, INPUT_BETMAX] = ACTION_BETMAX;
		matrix[PHASE_BET, INPUT_DEAL] = ACTION_DEAL;
		matrix[PHASE_BET, INPUT_LEFT] = ACTION_MOVE_LEFT;
		matrix[PHASE_BET, INPUT_DOUBLE] = ACTION_DOUBLE_DEAL;
		matrix[PHASE_BET, INPUT_MENU] = ACTION_MENU;

		matrix[PHASE_DEAL, INPUT_LEFT] = ACTION_MOVE_LEFT;
		
		matrix[PHASE_SELECT, INPUT_CARD_0] = ACTION_TOGGLEHOLD_0;
		matrix[PHASE_SELECT, INPUT_CARD_1] = ACTION_TOGGLEHOLD_1;
		matrix[PHASE_SELECT, INPUT_CARD_2] = ACTION_TOGGLEHOLD_2;
		matrix[PHASE_SELECT, INPUT_CARD_3] = ACTION_TOGGLEHOLD_3;
		matrix[PHASE_SELECT, INPUT_CARD_4] = ACTION_TOGGLEHOLD_4;
		matrix[PHASE_SELECT, INPUT_DEAL] = ACTION_DRAW;
		matrix[PHASE_SELECT, INPUT_LEFT] = ACTION_MOVE_LEFT;
		
		matrix[PHASE_DOUBLE_SELECT, INPUT_CARD_1] = ACTION_DOUBLE_SELECT_1;
		matrix[PHASE_DOUBLE_SELECT, INPUT_CARD_2] = ACTION_DOUBLE_SELECT_2;
		matrix[PHASE_DOUBLE_SELECT, INPUT_CARD_3] = ACTION_DOUBLE_SELECT_3;
		matrix[PHASE_DOUBLE_SELECT, INPUT_CARD_4] = ACTION_DOUBLE_SELECT_4;
	}
	
	public int getAction(int phase, int input)
	{
		return matrix[phase, input];
	}
}
