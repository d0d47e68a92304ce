using System;
using UnityEngine;

/// <summary>
/// Coins due from the daily bonus: one for each whole day since the last claim, which is kept in
/// PlayerPrefs. The first check finds one due. A check that finds coins due records now as the claim.
/// </summary>
public class DailyBonusTimer : MonoBehaviour
{
	public static int CheckDailyCoins()
	{
		string lastClaim = PlayerPrefs.GetString("DailyBonusTime");
		int days = lastClaim == "" ? 1 : (int)(DateTime.Now - DateTime.FromBinary(long.Parse(lastClaim))).TotalDays;
		if (days > 0)
		{
			PlayerPrefs.SetString("DailyBonusTime", DateTime.Now.ToBinary().ToString());
		}
		return days;
	}
}
