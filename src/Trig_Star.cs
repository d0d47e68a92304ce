using UnityEngine;

/// <summary>
/// A star of the level, tagged "Star". The ship takes it by touching it; taking the last one sets
/// GameManager.AllStarsCollected.
/// </summary>
public class Trig_Star : MonoBehaviour
{
	void OnTriggerEnter(Collider other)
	{
		gameObject.SetActive(false);
		GameManager.AllStarsCollected = GameObject.FindGameObjectWithTag("Star") == null;
	}
}
