// The example's scenes: builds the menu and harbour scenes as their scene files would, with the
// game's own scripts, turns a typed command into what a player does, and shows what the player
// would see. Shared with the tests.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

/// <summary>
/// Each scene method starts with Engine.Reset and builds its objects afresh, so "menu" or "harbour"
/// drops whatever scene was playing. Static fields of the game's scripts outlive that reset, and
/// Show reports them.
/// </summary>
public static class Scenes
{
	public static void Command(string line)
	{
		// Splitting into at most two parts keeps the argument whole: "enter PickUp ShipFront"
		// gives "enter" and "PickUp ShipFront", which Trigger splits again. A bare "menu" gets the
		// empty argument.
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1] : "";
		// Scene, wait and show commands return at once; the player's actions break out to the
		// extra tenth of a second below (five frames of 0.02 s).
		switch (words[0])
		{
			case "menu": Menu(arg); return;
			case "harbour": Harbour(); return;
			// The invariant culture makes "1.2" parse with a dot on any machine. Engine.Run plays
			// Round(seconds / 0.02) frames, so "wait 3" is 150 frames.
			case "wait": Engine.Run(float.Parse(arg, CultureInfo.InvariantCulture)); return;
			case "show": Console.Write(Show()); return;
			case "click": Click(arg); break;
			// Parsing ignores case, so "key escape" gives KeyCode.Escape; Press plays one frame
			// with that key down.
			case "key": Engine.Press(Enum.Parse<KeyCode>(arg, true)); break;
			case "type": Engine.Type(arg); break;
			case "confirm": Engine.Confirm(); break;
			case "enter":
			case "leave": Trigger(words[0] == "enter", arg.Split(' ')); break;
			default: throw new ArgumentException("unknown command: " + line);
		}
		// A player's action takes a tenth of a second.
		Engine.Run(0.1f);
	}

	// from: "" as the game starts it, "lvl", "store" or "menu" as a level leaves it, "shipstore" as
	// ship selection leaves it. Flags set earlier in this run stay, as Unity's static fields do.
	public static void Menu(string from)
	{
		// The flags are OR-ed in, so an empty "from" leaves them alone. A flag the menu has not
		// cleared stays set into the next menu scene.
		StaticVariables.sv_goToLvl |= from == "lvl";
		StaticVariables.sv_goToStore |= from == "store" || from == "shipstore";
		StaticVariables.sv_goToMenu |= from == "menu";
		ShipSelectionManager.IsFrom_ShipSel |= from == "shipstore";
		// The reset comes first because every GameObject constructor adds itself to
		// Engine.Objects.
		Engine.Reset();
		MenuManager menu = New("MenuManager").AddComponent<MenuManager>();
		New("LevelSelection").AddComponent<LevelSelectionManager>();
		// Built at scale zero, these buttons and icons show only once a script scales them up.
		menu.PreMenu_Btns = Buttons("PreMenu_Btn", 3, null, 0);
		menu.Menu_Setup = New("Menu_Setup");
		menu.Menuu_Btns = Buttons("Menuu_Btn", 4, menu.Menu_Setup);
		menu.LvlSel_Setup = New("LvlSel_Setup");
		menu.LevelSel_Btns = Buttons("LevelSel_Btn", 13, menu.LvlSel_Setup, 0);
		menu.Levels_Icons = Buttons("Levels_Icon", 20, menu.LvlSel_Setup, 0);
		menu.lvlSelMask = New("lvlSelMask");
		menu.Sett_Setup = New("Sett_Setup");
		menu.Sett_Btns = Buttons("Sett_Btn", 8, menu.Sett_Setup);
		// The first settings button's Image is the sound button, so the sprite chosen by the sound
		// switch shows on Sett_Btn0.
		menu.Btn_Sound = menu.Sett_Btns[0].GetComponent<Image>();
		menu.OnOff_Btns = new[] { new Sprite { name = "SoundOn" }, new Sprite { name = "SoundOff" } };
		menu.Store_Setup = New("Store_Setup");
		menu.Store_Btns = Buttons("Store_Btn", 4, menu.Store_Setup);
		menu.FreeCoinsPage = New("FreeCoinsPage");
		menu.QuitPage = New("QuitPage");
		menu.QuitPos1 = New("QuitPos1");
		menu.QuitPos2 = New("QuitPos2");
		// QuitPos1 stays at the origin and QuitPos2 lies 1000 units below it, giving two distinct
		// places for the quit page.
		menu.QuitPos2.transform.position = new Vector3(0, -1000, 0);
		// The pre-menu music starts silent.
		New("PreMenu_BGS").AddComponent<AudioSource>().volume = 0;
		New("Menu_BGS").AddComponent<AudioSource>();
		NameFeild nameFeild = New("NameFeild").AddComponent<NameFeild>();
		nameFeild.Name = New("Name").AddComponent<Text>();
		nameFeild.NameMain = New("NameMain").AddComponent<Text>();
		New("MenuShip").AddComponent<MenuShipAnim>();
		Play();
	}

	public static void Harbour()
	{
		Engine.Reset();
		GameObject ship = New("Ship");
		ship.tag = "Vehicle";
		ship.AddComponent<Rigidbody>();
		ship.AddComponent<ShipController>();
		ShipResponse response = ship.AddComponent<ShipResponse>();
		New("ShipFront", ship).AddComponent<BoxCollider>();
		New("ShipBack", ship).AddComponent<BoxCollider>();
		New("Bobble", ship).AddComponent<ShipBobble>();
		response.PassengersWaiting = New("PassengersWaiting");
		// Passengers on board ride under the ship. Both passenger groups start inactive, so their
		// scripts stay asleep until they are shown.
		response.PassengersOnBoard = New("PassengersOnBoard", ship, 1, false);
		response.PassengersAshore = New("PassengersAshore", null, 1, false);
		GameObject pickUp = New("PickUp");
		pickUp.AddComponent<ParkAtPickUp>();
		pickUp.AddComponent<MeshRenderer>();
		pickUp.AddComponent<BoxCollider>();
		GameObject drop = New("Drop");
		drop.AddComponent<ParkAtDrop>();
		drop.AddComponent<BoxCollider>();
		GameManager game = New("GameManager").AddComponent<GameManager>();
		game.Controls = New("Controls");
		// The fail page starts inactive, so its child FailReason is inactive in the hierarchy.
		// OnStartText then wakes only when LevelFail shows the page, and waits its Startdelay of
		// one second from there.
		game.LevelFailPage = New("LevelFailPage", null, 1, false);
		GameObject reason = New("FailReason", game.LevelFailPage);
		reason.AddComponent<Text>();
		reason.AddComponent<OnStartText>().Startdelay = 1;
		game.LevelCompletePage = New("LevelCompletePage", null, 1, false);
		// Each star is tagged "Star". Trig_Star finds none active once all three are taken.
		for (int i = 1; i <= 3; i++)
		{
			GameObject star = New("Star" + i);
			star.tag = "Star";
			star.AddComponent<Trig_Star>();
		}
		New("Opponent").AddComponent<Trig_LC>();
		// With 60 seconds, "wait 61" runs the timer out.
		New("TimeManager").AddComponent<TimeManager>().TimeLeft = 60;
		Play();
	}

	static void Play()
	{
		// Start runs Awake on active scripts, and the frame runs Start and one Update. The scene
		// is live before the next command comes.
		Engine.Start();
		Engine.Frame();
	}

	/// <summary>
	/// Only x and y take the scale, so scale 0 gives (0, 0, 1). SetActive(true) wakes nothing here,
	/// because Engine.Wake does nothing until Engine.Start.
	/// </summary>
	static GameObject New(string name, GameObject parent = null, float scale = 1, bool active = true)
	{
		GameObject o = new GameObject(name);
		o.transform.parent = parent?.transform;
		o.transform.localScale = new Vector3(scale, scale, 1);
		o.SetActive(active);
		return o;
	}

	/// <summary>
	/// The names get an index: "Menuu_Btn" with a count of 4 gives Menuu_Btn0 to Menuu_Btn3.
	/// </summary>
	static GameObject[] Buttons(string name, int count, GameObject parent, float scale = 1) =>
		Enumerable.Range(0, count).Select(i =>
		{
			GameObject button = New(name + i, parent, scale);
			button.AddComponent<Image>();
			button.AddComponent<Button>();
			return button;
		}).ToArray();

	/// <summary>
	/// Unlike GameObject.Find, this also finds inactive objects. It takes the first created with
	/// that name and throws InvalidOperationException when there is none.
	/// </summary>
	public static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

	// A UI button calling that public handler of a script in the scene.
	static void Click(string method)
	{
		// Scripts are searched in creation order, and the first that declares a public instance
		// method of that name wins. DeclaredOnly keeps inherited members such as Invoke from
		// matching. The handler is called with no arguments.
		foreach (MonoBehaviour script in Engine.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()))
		{
			MethodInfo handler = script.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			if (handler == null) continue;
			handler.Invoke(script, null);
			return;
		}
		throw new ArgumentException("no button calls " + method);
	}

	// Unity's physics: a part of the ship enters or leaves an active object's enabled trigger.
	static void Trigger(bool enter, string[] zoneAndPart)
	{
		GameObject zone = Find(zoneAndPart[0]);
		// A zone without any Collider still counts as enabled, since null is not false. The
		// message carries the Collider of the named ship part.
		if (zone.activeInHierarchy && zone.GetComponent<Collider>()?.enabled != false)
			zone.SendMessage(enter ? "OnTriggerEnter" : "OnTriggerExit", Find(zoneAndPart[1]).GetComponent<Collider>());
	}

	/// <summary>
	/// Prints one line per object in creation order. Transform values are printed only where they
	/// differ from the default, followed by a note for each component and three lines of static
	/// state.
	/// </summary>
	public static string Show()
	{
		StringBuilder shown = new StringBuilder();
		foreach (GameObject o in Engine.Objects)
		{
			Transform t = o.transform;
			shown.Append(o.name).Append(o.activeInHierarchy ? "" : " (inactive)");
			if (t.localScale != Vector3.one) shown.Append(" scale " + t.localScale);
			if (t.localPosition != Vector3.zero) shown.Append(" position " + t.localPosition);
			if (t.localEulerAngles != Vector3.zero) shown.Append(" rotation " + t.localEulerAngles);
			foreach (Component c in o.GetComponents<Component>())
				shown.Append(c switch
				{
					Text text => " text \"" + text.text + "\"",
					Image image when image.sprite != null => " sprite " + image.sprite.name,
					AudioSource audio => $" volume {audio.volume:0.##}" + (audio.isPlaying ? " playing" : ""),
					Rigidbody body when body.isKinematic => " kinematic",
					Button button when !button.interactable => " not interactable",
					Behaviour off when !off.enabled => " " + off.GetType().Name + " off",
					_ => ""
				});
			shown.AppendLine();
		}
		shown.AppendLine($"sv_goToLvl {StaticVariables.sv_goToLvl}, sv_goToStore {StaticVariables.sv_goToStore}, sv_goToMenu {StaticVariables.sv_goToMenu}, IsFrom_ShipSel {ShipSelectionManager.IsFrom_ShipSel}, sv_LoadScene {StaticVariables.sv_LoadScene}, scene asked for {Application.LevelRequested}");
		shown.AppendLine($"sv_levelComplete {StaticVariables.sv_levelComplete}, sv_levelFailed {StaticVariables.sv_levelFailed}, AllStarsCollected {GameManager.AllStarsCollected}, IsHit {Trig_LC.IsHit}, timerfalse {TimeManager.timerfalse}, shallowWater {ShipController.shallowWater}");
		shown.AppendLine($"ads game id {Advertisement.gameId}, ad page {AdsManager.Instance.Page}, IwantVideoNow {GoogleMobileAdsDemoScript.IwantVideoNow}, sleepTimeout {Screen.sleepTimeout}, listener volume {AudioListener.volume}");
		return shown.ToString();
	}
}
