/// <summary>
/// Holds one shared BoolPrefs flag stored under the key isNotClickedDecay.
/// </summary>
public class PlayerData {
	public static BoolPrefs isNotClickedDecay = new BoolPrefs("isNotClickedDecay");
}
