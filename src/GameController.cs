/// <summary>
/// Holds the current level number as shared static state.
/// </summary>
public class GameController {
	public static int curLevel;
}
