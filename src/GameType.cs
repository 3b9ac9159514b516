/*
 * Defines what each poker variant supplies: hand names and payouts, its pay table and
 * highlighting, the double-up comparison, the deck type to build and the pay table layout values.
 * The constants number the variants.
 */
using System.Collections.Generic;

public abstract class GameType {
	public const int JACKS_OR_BETTER = 0;
	public const int DEUCES_WILD = 1;
	public const int JOKER_POKER = 2;
	public const int DOUBLE_BONUS = 3;
		
	public abstract string getWinName(Hand h);
	public abstract int getWinPayout(Hand h, int bet);
	public abstract List<PayTableRow> getPayTable();
	public abstract void clearHighlights();
	public abstract void highlightWin(string winName);
	public abstract int evaluateDouble(Hand h, int selectedIndex, int bet);
	public abstract int getDeckType();
	public abstract float getPayTableRowHeight();
	public abstract float getPayTableStartY();
}
