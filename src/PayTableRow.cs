/// <summary>
/// One row of a game's pay table: the hand's name and what it pays per coin bet.
/// </summary>
public class PayTableRow {
	private string name;
	private int payout;
	private bool highlight;
	
	public PayTableRow(string name, int payout) {
		this.name = name;
		this.payout = payout;
	}
	
	public string getName() {
		return name;
	}
	
	public int getPayout(int bet) {
		return payout * bet;
	}
	
	public void setHighlight(bool highlight) {
		this.highlight = highlight;
	}
	
	public bool getHighlight() {
		return highlight;
	}
}
