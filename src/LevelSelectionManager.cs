using UnityEngine;

/// <summary>
/// Level select on the menu. lvlNumber is the level the player has reached: the saved level count,
/// at most the last level icon.
/// </summary>
public class LevelSelectionManager : MonoBehaviour
{
	public static LevelSelectionManager Instance;

	public static int lvlNumber
	{
		get { return Mathf.Min(PlayerPrefs.GetInt(StaticVariables.prefs_Lvls), MenuManager.Instance.Levels_Icons.Length - 1); }
	}

	void Awake()
	{
		Instance = this;
	}

	// Shows the reached level's icon and springs it in, as LvlSel_Come does.
	public void HighLight()
	{
		GameObject icon = MenuManager.Instance.Levels_Icons[lvlNumber];
		icon.SetActive(true);
		iTween.ScaleTo(icon, iTween.Hash("x", 1f, "y", 1f, "time", 0.5f, "delay", 0.9f, "easetype", iTween.EaseType.spring));
	}
}
