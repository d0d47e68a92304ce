using UnityEngine;

/// <summary>
/// The day reached in the daily-bonus run: the stored bonus index.
/// </summary>
public class DailyBonus : MonoBehaviour
{
	public static int CurrentDay
	{
		get { return PlayerPrefs.GetInt(StaticVariables.DailyBonusIndex); }
	}
}
