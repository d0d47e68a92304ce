/*
 * Drives the main menu: it switches which panel (menu, level select, settings, store) is active
 * and scales that panel's buttons in or out with iTween. Start picks the first panel from static
 * flags in StaticVariables and clears the flag it used, then seeds daily-bonus data in
 * PlayerPrefs. Each "_Come" method activates a panel and grows its buttons to scale 1 with
 * staggered delays, while each "_Go" method shrinks buttons to scale 0. Opening a panel also calls
 * Menuu_Go to hide the main buttons. Update routes the Escape key back to the menu, or to a quit
 * prompt that is moved between two marker positions.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class MenuManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, so it refers to whichever MenuManager woke last.
	/// </summary>
	public static MenuManager Instance;
	public GameObject Menu_Setup;
	public GameObject LvlSel_Setup;
	public GameObject Sett_Setup;
	public GameObject Store_Setup;
	public GameObject DailyBonusPage;
	public GameObject FreeCoinsPage;
	public GameObject[] PreMenu_Btns;
	public GameObject[] Menuu_Btns;
	/// <summary>
	/// Indexed directly by position. Entries 0–7 spring in together, 8 is driven by
	/// CheckLocksLevels, 9–12 appear as a group, and 3 has its Button toggled, so at least 13
	/// entries are needed.
	/// </summary>
	public GameObject[] LevelSel_Btns;
	public GameObject[] Levels_Icons;
	public GameObject[] Sett_Btns;
	public GameObject[] Store_Btns;
	public GameObject QuitPage;
	public GameObject QuitPos1;
	public GameObject QuitPos2;
	/// <summary>
	/// Static, so it keeps its value across scene loads. LvlSel_Go and Start's level-select branch
	/// set it, Awake clears it, and LvlSel_Only calls HighLight only while it is true.
	/// </summary>
	public static bool Is_LS_page = false;
	public static bool Is_Sett_page = false;
	
	AudioSource PreMenu_BGS;
	AudioSource Menu_BGS;
	
	public Text[] Text_InApBtn;

	/// <summary>
	/// Holds each store button's starting localScale, captured in Start before any store animation
	/// runs.
	/// </summary>
	public Vector3[] Store_Posi;

	public GameObject lvlSelMask;
	public Text Text_GPlus;
	public Sprite[] OnOff_Btns;
	public Image Btn_Sound;
	/// <summary>
	/// Default daily-bonus array with 16 entries, the first 0 and the rest 1. It is saved on first
	/// run and replaced by the stored array on later runs.
	/// </summary>
	int[] day = { 0, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 1 };

	/// <summary>
	/// Runs before Start. Main and settings buttons are shrunk to zero and every panel is
	/// deactivated, so Start decides alone which one appears.
	/// </summary>
	void Awake()
	{
		Advertisement.Initialize("YOUR_UNITY_ADS_GAME_ID", false);
		AdsManager.Instance.SetStatus(ReachedPage.Menu, 0);
		// The screen stays on while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		Instance = this;

		Menuu_Go();
		Settings_Go();

		Is_LS_page = false;
		Menu_Setup.SetActive(false);
		LvlSel_Setup.SetActive(false);
		Sett_Setup.SetActive(false);
		Store_Setup.SetActive(false);
		FreeCoinsPage.SetActive(false);
		lvlSelMask.SetActive(false);
	}

	void Start()
	{
		print("Score"+PlayerPrefs.GetInt("SHIPSIMULATOR"));
		print("totalcoins" + StoreManager.GetCash());
		// Parks the quit prompt at QuitPos2, the same spot NoBtn returns it to.
		QuitPage.transform.position = QuitPos2.transform.position;

		// Must run before Store_Come below, which reads Store_Posi[i] for every store button.
		Store_Posi = new Vector3[Store_Btns.Length];
		for (int StoreCounter = 0; StoreCounter < Store_Btns.Length; StoreCounter++)
		{
			Store_Posi[StoreCounter] = Store_Btns[StoreCounter].transform.localScale;
		}

		InvokeRepeating("CheckSignInText", 1f, 1f);
		// Jumping back to level select applies only while fewer than 20 levels are saved. For
		// example, with prefs_Lvls at 20 this branch is skipped, sv_goToLvl stays set, and the
		// store and menu flags are checked next.
		if (StaticVariables.sv_goToLvl && PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) < 20)
		{
			Is_LS_page = true;
			Title_Page_Go();
			LvlSel_Only();
			StaticVariables.sv_goToLvl = false;
		}
		else if (StaticVariables.sv_goToStore)
		{
			Store_Come();
			Title_Menu_Go();
			StaticVariables.sv_goToStore = false;
		}
		else if (StaticVariables.sv_goToMenu)
		{
			Menuu_Come();
			Title_Menu_Go();
			LvlSel_Go();
			StaticVariables.sv_goToMenu = false;
		}
		else
		{
			// Default entry with no flag set: show the title button and start the pre-menu music.
			// For_Sounds runs only on this path.
			Title_Menu_Come();
			For_Sounds();
		}

		PlyrPrfs_Origin();
		CheckLocksLevels();

		// DailyBonus.CurrentDay indexes the array for the log, so it must fall within its length
		// (0–15 for the default array).
		if(!PlayerPrefs.HasKey(StaticVariables.DailyBonusData))
        {
			PlayerPrefsX.SetIntArray(StaticVariables.DailyBonusData, day);
			Debug.Log("DayTemp False:=" + day[DailyBonus.CurrentDay]);
		}
		else
        {
			day = PlayerPrefsX.GetIntArray(StaticVariables.DailyBonusData);
			Debug.Log("DayTemp True:=" + day[DailyBonus.CurrentDay]);
		}

		// Seeds the bonus index at 0 only when the key is absent, so an existing count is kept.
		if(!PlayerPrefs.HasKey(StaticVariables.DailyBonusIndex))
        {
			PlayerPrefs.SetInt(StaticVariables.DailyBonusIndex, 0);
		}
	}

	private void ShowDailyBonus()
    {
		// ShowDailyPage runs three seconds after this call.
		Invoke("ShowDailyPage", 3);
	}

	private void ShowDailyPage()
    {
		// When CheckDailyCoins reports a positive value, the stored index goes up by one and is
		// saved (for example, 2 becomes 3).
		if (DailyBonusTimer.CheckDailyCoins() > 0)
		{
			int index = PlayerPrefs.GetInt(StaticVariables.DailyBonusIndex);
			index++;
			PlayerPrefs.SetInt(StaticVariables.DailyBonusIndex, index);

			for (int i = 0; i < index; i++)
            {
            }
		}
	}

	public void ShowFreeCoinsPage()
    {
		FreeCoinsPage.SetActive(true);
    }

	public void CheckLocksLevels()
	{
		// At 20 or more saved levels, button 8 is hidden instantly (time 0). Below that, it
		// springs to full size after a one-second delay.
		if (PlayerPrefs.GetInt(StaticVariables.prefs_Lvls) >= 20)
		{
			iTween.ScaleTo(LevelSel_Btns[8], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0f,
		   "delay", 0,
		   "easetype", iTween.EaseType.spring
		   ));
		}
		else
		{
			iTween.ScaleTo(LevelSel_Btns[8], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f,
		   "easetype", iTween.EaseType.spring
		   ));
		}
	}

	void FirstTimeAuthentication()
	{
	}

	void For_Sounds()
	{
		// Both music objects are found by name on each call, so objects named PreMenu_BGS and
		// Menu_BGS must exist in the scene. Pre-menu music fades to volume 0.75 over three seconds
		// while the menu music is stopped.
		PreMenu_BGS = GameObject.Find("PreMenu_BGS").GetComponent<AudioSource>();
		Menu_BGS = GameObject.Find("Menu_BGS").GetComponent<AudioSource>();
		PreMenu_BGS.Play();
		Menu_BGS.Stop();
		iTween.AudioTo(PreMenu_BGS.gameObject, iTween.Hash("audiosource", PreMenu_BGS, "volume", 0.75f, "time", 3f));
	}

	void CheckSignInDelay()
	{
		InvokeRepeating("CheckSignInText", 4f, 2f);
	}

	public void CheckSignInText()
	{
	}



	public void Title_Menu_Come()
	{
		// Only the first title button is grown and faded in.
		iTween.ScaleTo(PreMenu_Btns[0], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 0.2f,
		   "easetype", iTween.EaseType.spring
		   ));
		iTween.FadeTo(PreMenu_Btns[0], iTween.Hash("alpha", 1f, "time", 0.5f, "delay", .3f, "easetype", iTween.EaseType.spring));
	}

	public void Title_Menu_Go()
	{
		// Shrinks all title buttons over 0.2 s. Title_Page_Go below does the same instantly, for
		// the direct jump into level select.
		for (int i = 0; i < PreMenu_Btns.Length; i++)
		{
			iTween.ScaleTo(PreMenu_Btns[i], iTween.Hash
		  ("x", 0f, "y", 0f, "time", .2f,
		   "delay", 0f,
		   "easetype", iTween.EaseType.spring
		   ));
		}
	}

	public void Title_Page_Go()
	{
		for (int i = 0; i < PreMenu_Btns.Length; i++)
		{
			iTween.ScaleTo(PreMenu_Btns[i], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0f,
		   "delay", 0f,
		   "easetype", iTween.EaseType.spring
		   ));
		}
	}

	public void Menuu_Come()
	{
		lvlSelMask.SetActive(false);
		Menu_Setup.SetActive(true);
		Title_Menu_Go();
		float counter = 0;
		// Delay is 1 + (i + 2 + counter)/20 and counter equals i, so the delay is 1 + (2i + 2)/20.
		// Button 0 starts at 1.1 s, button 1 at 1.2 s and button 2 at 1.3 s: a 0.1 s stagger after
		// the title buttons shrink.
		for (int i = 0; i < Menuu_Btns.Length; i++)
		{
			iTween.ScaleTo(Menuu_Btns[i], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 20,
		   "easetype", iTween.EaseType.spring));
			counter++;
		}
	}

	public void LvlSel_Come()
	{
		LevelSel_Btns[3].GetComponent<Button>().interactable = true;
		LvlSel_Setup.SetActive(true);
		Store_Setup.SetActive(false);
		Menuu_Go();
		// Every level icon is hidden and the one at LevelSelectionManager.lvlNumber is shown, so
		// that number must be a valid index into Levels_Icons.
		for (int i = 0; i < Levels_Icons.Length; i++)
		{
			Levels_Icons[i].SetActive(false);
			Levels_Icons[LevelSelectionManager.lvlNumber].SetActive(true);
			iTween.ScaleTo(Levels_Icons[LevelSelectionManager.lvlNumber], iTween.Hash
		   ("x", 1f, "y", 1f, "time", 0.5f,
			"delay", 0.9f,
			"easetype", iTween.EaseType.spring
			));
		}

		float counter = 0;

		// Buttons 9–12 spring in after one second. Buttons 0–7 take a delay built from the loop
		// index over 12.
		for (int i = 0; i < LevelSel_Btns.Length; i++)
		{
			counter++;
			iTween.ScaleTo(LevelSel_Btns[9], iTween.Hash
		   ("x", 1f, "y", 1f, "time", 0.5f,
			"delay", 1,
			"easetype", iTween.EaseType.spring
			));
			iTween.ScaleTo(LevelSel_Btns[10], iTween.Hash
		   ("x", 1f, "y", 1f, "time", 0.5f,
			"delay", 1,
			"easetype", iTween.EaseType.spring
			));
			iTween.ScaleTo(LevelSel_Btns[11], iTween.Hash
		   ("x", 1f, "y", 1f, "time", 0.5f,
			"delay", 1,
			"easetype", iTween.EaseType.spring
			));
			iTween.ScaleTo(LevelSel_Btns[12], iTween.Hash
		   ("x", 1f, "y", 1f, "time", 0.5f,
			"delay", 1,
			"easetype", iTween.EaseType.spring
			));

			iTween.ScaleTo(LevelSel_Btns[0], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[1], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[2], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[3], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[4], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[5], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[6], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));

			iTween.ScaleTo(LevelSel_Btns[7], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 12,
		   "easetype", iTween.EaseType.spring
		   ));
		}
	}

	/// <summary>
	/// Instant variant of LvlSel_Come, used when Start returns straight to level select. Buttons
	/// appear with zero time and delay, except button 12, which springs in after one second, and
	/// the mask is switched on.
	/// </summary>
	public void LvlSel_Only()
	{
		lvlSelMask.SetActive(true);
		for (int i = 0; i < Levels_Icons.Length; i++)
		{
			Levels_Icons[i].SetActive(false);
		}

		for (int i = 0; i < LevelSel_Btns.Length; i++)
		{
			iTween.ScaleTo(LevelSel_Btns[0], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0f,
		   "delay", 0,
		   "easetype", iTween.EaseType.spring
		   ));
			iTween.ScaleTo(LevelSel_Btns[1], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[2], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[3], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[4], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[5], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[6], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[7], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[9], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[10], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[11], iTween.Hash
			 ("x", 1f, "y", 1f, "time", 0f,
			  "delay", 0,
			  "easetype", iTween.EaseType.spring
			  ));
			iTween.ScaleTo(LevelSel_Btns[12], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", 1,
		   "easetype", iTween.EaseType.spring
		   ));
		}
		if (Is_LS_page)
		{
			LevelSelectionManager.Instance.HighLight();
		}
		LevelSel_Btns[3].GetComponent<Button>().interactable = true;
		LvlSel_Setup.SetActive(true);
		Store_Setup.SetActive(false);
		Menuu_Go();
	}

	public void Menuu_Go()
	{
		// Button 3 is re-enabled on every exit from the main buttons, undoing the lock set by
		// LvlSel_Go.
		LevelSel_Btns[3].GetComponent<Button>().interactable = true;
		float counter = 0;
		for (int i = 0; i < Menuu_Btns.Length; i++)
		{
			// Delay is (i + counter)/30 with counter equal to i, that is 2i/30: 0, 0.067 and 0.133
			// s for the first three buttons.
			iTween.ScaleTo(Menuu_Btns[i], iTween.Hash
				("x", 0f, "y", 0f, "time", 0.5f,
				 "delay", (i + counter) / 30,
				 "easetype", iTween.EaseType.spring
				 ));
			counter++;
		}
	}

	public void LvlSel_Go()
	{
		Is_LS_page = true;
		// Button 3 stays disabled while the panel closes. Every button shrinks over 0.1 s after a
		// 0.1 s delay.
		LevelSel_Btns[3].GetComponent<Button>().interactable = false;
		for (int i = 0; i < Levels_Icons.Length; i++)
		{
			iTween.ScaleTo(Levels_Icons[i], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0f,
		   "delay", 0,
		   "easetype", iTween.EaseType.linear
		   ));
		}

		for (int i = 0; i < LevelSel_Btns.Length; i++)
		{
			iTween.ScaleTo(LevelSel_Btns[i], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0.1f,
		   "delay", 0.1f,
		   "easetype", iTween.EaseType.linear
		   ));
		}
		// DropWood deactivates the panel at 0.25 s, after the 0.2 s shrink has finished, so the
		// buttons are not cut off mid-animation.
		Invoke("DropWood", 0.25f);
	}

	void DropWood()
	{
		LvlSel_Setup.SetActive(false);
	}

	public void Store_Come()
	{
		Store_Setup.SetActive(true);
		Sett_Setup.SetActive(false);
		LvlSel_Setup.SetActive(false);
		Menuu_Go();

		float counter = 0;
		for (int i = 0; i < Store_Btns.Length; i++)
		{
			// ScaleFrom animates from zero to the object's current scale. Resetting to the saved
			// scale first means a button left at zero by Store_Go still grows back to its full
			// size.
			Store_Btns[i].transform.localScale = Store_Posi[i];
			iTween.ScaleFrom(Store_Btns[i], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0.5f,
		   "delay", 1f + (i + (2f + counter)) / 20,
		   "easetype", iTween.EaseType.spring
		   ));
			counter++;
		}
	}

	public void Store_Go()
	{
		// Leaving a store that was opened from ship selection loads the Loading scene with
		// ShipSelect queued and clears both flags, instead of animating.
		if (ShipSelectionManager.IsFrom_ShipSel)
		{
			StaticVariables.sv_LoadScene = "ShipSelect";
			Application.LoadLevel("Loading");
			StaticVariables.sv_goToStore = false;
			ShipSelectionManager.IsFrom_ShipSel = false;
		}
		else
		{
			float counter = 0;
			for (int i = 0; i < Store_Btns.Length; i++)
			{
				iTween.ScaleTo(Store_Btns[i], iTween.Hash
			  ("x", 0f, "y", 0f, "time", 0.4f,
			   "delay", (i + counter) / 45,
			   "easetype", iTween.EaseType.spring
			   ));
				counter++;
			}
		}
	}

	public void Settings_Come()
	{
		Sett_Setup.SetActive(true);
		Store_Setup.SetActive(false);
		LvlSel_Setup.SetActive(false);
		Menuu_Go();

		float counter = 0;
		for (int i = 0; i < Sett_Btns.Length; i++)
		{
			// Linear growth with delay 2i/20: 0, 0.1 and 0.2 s.
			iTween.ScaleTo(Sett_Btns[i], iTween.Hash
		  ("x", 1f, "y", 1f, "time", 0.5f,
		   "delay", (i + counter) / 20,
		   "easetype", iTween.EaseType.linear
		   ));
			counter++;
		}
	}

	public void Settings_Go()
	{
		float counter = 0;
		for (int i = 0; i < Sett_Btns.Length; i++)
		{
			iTween.ScaleTo(Sett_Btns[i], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0.4f,
		   "delay", (i + counter) / 30,
		   "easetype", iTween.EaseType.spring
		   ));
			counter++;

			// Buttons 5, 6 and 7 get their own shorter timings on top of the loop, so Sett_Btns
			// needs at least eight entries.
			iTween.ScaleTo(Sett_Btns[5], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0.3f,
		   "delay", 0.1f,
		   "easetype", iTween.EaseType.spring
		   ));
			iTween.ScaleTo(Sett_Btns[6], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0.35f,
		   "delay", 0.15f,
		   "easetype", iTween.EaseType.spring
		   ));
			iTween.ScaleTo(Sett_Btns[7], iTween.Hash
		  ("x", 0f, "y", 0f, "time", 0.35f,
		   "delay", 0.2f,
		   "easetype", iTween.EaseType.spring
		   ));
		}
	}

	public void PlyrPrfs_Origin()
	{
	}

	public void SwitchSound()
	{
		// Any stored value other than "On" counts as off, including the empty string for an unset
		// key, so the first press turns sound on. Sprite 0 marks on and sprite 1 marks off.
		if (PlayerPrefs.GetString("Sound") != "On")
		{
			Btn_Sound.sprite = OnOff_Btns[0];
			PlayerPrefs.SetString("Sound", "On");
			AudioListener.volume = 1;
		}
		else
		{
			Btn_Sound.sprite = OnOff_Btns[1];
			AudioListener.volume = 0;
			PlayerPrefs.SetString("Sound", "Off");
		}
	}

	public void RequestAd()
	{
		GoogleMobileAdsDemoScript.IwantVideoNow = true;
	}



	void Update()
	{
		// Escape checks panels in the order settings, store, level select, and closes the first
		// one that is active. With none open, it toggles the quit prompt between QuitPos1 and
		// QuitPos2.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			if (Sett_Setup.activeInHierarchy)
			{
				Menuu_Come();
				Settings_Go();
				Sett_Setup.SetActive(false);
			}
			else if (Store_Setup.activeInHierarchy)
			{
				Menuu_Come();
				Store_Go();
				Store_Setup.SetActive(false);
			}
			else if (LvlSel_Setup.activeInHierarchy)
			{
				Menuu_Come();
				LvlSel_Go();
				LvlSel_Setup.SetActive(false);
			}
			else if (QuitPage.transform.position != QuitPos1.transform.position)
			{
				QuitPage.transform.position = QuitPos1.transform.position;
			}
			else
			{
				QuitPage.transform.position = QuitPos2.transform.position;
			}
		}
	}
	public void yesBtn()
	{
		Application.Quit();
	}

	public void NoBtn()
	{
		// Hides the prompt by moving it back to QuitPos2, the same spot Start and the second
		// Escape press use.
		QuitPage.transform.position = QuitPos2.transform.position;
	}
}
