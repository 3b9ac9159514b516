/// <summary>
/// The game speeds 0 to 4, slowest first: their names and the seconds a card takes to flip.
/// </summary>
public class Speed {
	public static string[] names = { "Slowest", "Slow", "Normal", "Fast", "Fastest" };
	public static float[] flipTimes = { 0.8f, 0.6f, 0.4f, 0.25f, 0.15f };
}
