/// <summary>
/// Flags one scene leaves for the next, and the PlayerPrefs key names.
/// </summary>
public class StaticVariables
{
	public static bool sv_goToLvl;
	public static bool sv_goToStore;
	public static bool sv_goToMenu;
	public static string sv_LoadScene;
	public static bool sv_levelComplete;
	public static bool sv_levelFailed;
	public static string prefs_Lvls = "Lvls";
	public static string DailyBonusData = "DailyBonusData";
	public static string DailyBonusIndex = "DailyBonusIndex";
}
