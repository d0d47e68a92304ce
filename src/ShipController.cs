using UnityEngine;

/// <summary>
/// The ship's driving script. shallowWater is set once the ship is parked at the drop.
/// </summary>
public class ShipController : MonoBehaviour
{
	public static bool shallowWater;

	void Awake()
	{
		shallowWater = false;
	}
}
