using UnityEngine;

/// <summary>
/// The player's coin balance, saved in PlayerPrefs under "Cash".
/// </summary>
public class StoreManager : MonoBehaviour
{
	public static int GetCash()
	{
		return PlayerPrefs.GetInt("Cash");
	}
}
