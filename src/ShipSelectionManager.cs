using UnityEngine;

/// <summary>
/// Ship selection. IsFrom_ShipSel is set when it opens the store on the menu.
/// </summary>
public class ShipSelectionManager : MonoBehaviour
{
	public static bool IsFrom_ShipSel;
}
