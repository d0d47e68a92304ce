using UnityEngine;

/// <summary>
/// The passenger ship. At the pick-up the waiting passengers board and, after the boarding time,
/// the ship sails on. At the drop they go ashore, then the level is complete.
/// </summary>
public class ShipResponse : MonoBehaviour
{
	public static ShipResponse Instance;
	public GameObject PassengersWaiting;
	public GameObject PassengersOnBoard;
	public GameObject PassengersAshore;
	public float BoardingTime = 3f;

	void Awake()
	{
		Instance = this;
	}

	public void Call_PassengersToClimb()
	{
		PassengersWaiting.SetActive(false);
		PassengersOnBoard.SetActive(true);
		// ParkAtPickUp hides the controls right after this call, so sailing on waits.
		Invoke("SailOn", BoardingTime);
	}

	void SailOn()
	{
		GetComponent<Rigidbody>().isKinematic = false;
		GameManager.Instance.MyCarGui_Come();
	}

	public void Call_PassengersToDrop()
	{
		PassengersOnBoard.SetActive(false);
		PassengersAshore.SetActive(true);
		GameManager.Instance.Invoke("LevelComplete", BoardingTime);
	}
}
