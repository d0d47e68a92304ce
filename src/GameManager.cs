using UnityEngine;

/// <summary>
/// Runs a harbour level: the driving controls and the level-failed and level-complete pages.
/// Every level starts with its flags cleared.
/// </summary>
public class GameManager : MonoBehaviour
{
	public static GameManager Instance;
	public static bool AllStarsCollected;
	public GameObject Controls;
	public GameObject LevelFailPage;
	public GameObject LevelCompletePage;

	void Awake()
	{
		Instance = this;
		AllStarsCollected = false;
		StaticVariables.sv_levelComplete = false;
		StaticVariables.sv_levelFailed = false;
	}

	public void MyCarGui_Go()
	{
		Controls.SetActive(false);
	}

	public void MyCarGui_Come()
	{
		Controls.SetActive(true);
	}

	// The page's OnStartText types the reason once the page is shown.
	public void LevelFail()
	{
		LevelFailPage.SetActive(true);
	}

	public void LevelComplete()
	{
		LevelCompletePage.SetActive(true);
	}
}
