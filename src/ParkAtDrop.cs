/*
 * Detects when the ship sits fully inside a drop-off zone and ends the level there. Trigger enter
 * and exit keep two flags, one for each ship collider named ShipFront and ShipBack. After every
 * entry, ParkCheck tests whether both are inside at the same time. Only then is the ship frozen,
 * and GameManager.AllStarsCollected decides between completion and failure.
 */
using UnityEngine;

public class ParkAtDrop : MonoBehaviour
{
    Rigidbody my_ship;

    bool ShipFront;
    bool ShipBack;
    public void Start()
    {
        // The ship is found once by the Vehicle tag, so a tagged object with a Rigidbody must
        // exist when Start runs.
        my_ship = GameObject.FindGameObjectWithTag("Vehicle").GetComponent<Rigidbody>();
    }

    void OnTriggerEnter(Collider other)
    {
        // Matching is by exact object name, so colliders with any other name are ignored here but
        // still call ParkCheck.
        if (other.gameObject.name == "ShipBack")
        {
            ShipBack = true;
            Debug.Log("ShipBack");
        }

        if (other.gameObject.name == "ShipFront")
        {
            ShipFront = true;
            Debug.Log("ShipFront");
        }
        ParkCheck();
        Debug.Log("Yes.");
    }
    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.name == "ShipBack")
        {
            ShipBack = false;
            Debug.Log("shipBack Exit");
        }

        if (other.gameObject.name == "ShipFront")
        {
            ShipFront = false;
            Debug.Log("shipBack Exit");
        }
    }

    /// <summary>
    /// Runs after each entry, so whichever end arrives second completes the park. For example,
    /// front enters, then back enters: park. If front leaves before back enters, its flag is
    /// cleared and nothing happens.
    /// </summary>
    public void ParkCheck()
    {
        Debug.Log("Yes.CAME");
        if (ShipFront)
        {
            if (ShipBack)
            {
                // Making the ship kinematic freezes it in the zone. With all stars collected,
                // passengers drop and the level completes; otherwise the level fails. The zone's
                // collider is turned off so it cannot trigger again.
                my_ship.isKinematic = true;
                GetComponent<BoxCollider>().enabled = false;
                ShipController.shallowWater = true;
                GameManager.Instance.MyCarGui_Go();
                if (GameManager.AllStarsCollected == true)
                {
                    ShipResponse.Instance.Call_PassengersToDrop();
					StaticVariables.sv_levelComplete = true;
                    Debug.Log("allstars=" + GameManager.AllStarsCollected + "LvlComp" + StaticVariables.sv_levelComplete);
                }
                else
                {
					StaticVariables.sv_levelFailed = true;
                    GameManager.Instance.LevelFail();
                    Debug.Log("allstars=" + GameManager.AllStarsCollected + "LvlFail" + StaticVariables.sv_levelFailed);
                }
            }
        }
    }
}
