using UnityEngine;

/// <summary>
/// Trigger on an opponent ship. Touching it fails the level.
/// </summary>
public class Trig_LC : MonoBehaviour
{
	public static bool IsHit;

	void Awake()
	{
		IsHit = false;
	}

	void OnTriggerEnter(Collider other)
	{
		IsHit = true;
		StaticVariables.sv_levelFailed = true;
		GameManager.Instance.LevelFail();
	}
}
