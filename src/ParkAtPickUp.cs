/*
 * Pick-up counterpart of the drop zone: the same front and back flags decide when the ship is
 * fully inside. Then the ship is frozen, bobbing stops, and passengers are told to climb aboard.
 * The zone's mesh and collider are turned off, so it disappears and cannot fire again.
 */
using UnityEngine;

public class ParkAtPickUp : MonoBehaviour
{
    Rigidbody my_ship;
    GameObject Bobble;

    bool ShipFront;
    bool ShipBack;
    public void Start()
    {
        my_ship = GameObject.FindGameObjectWithTag("Vehicle").GetComponent<Rigidbody>();
        // Looked up by name once; the object must carry a ShipBobble component for ParkCheck.
        Bobble = GameObject.Find("Bobble");
    }

    void OnTriggerEnter(Collider other)
    {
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

    public void ParkCheck()
    {
        Debug.Log("Yes.CAME");
        if (ShipFront)
        {
            if (ShipBack)
            {
                my_ship.isKinematic = true;
                // Disables bobbing along with the kinematic freeze, so the parked ship stays in
                // place while passengers board.
                Bobble.GetComponent<ShipBobble>().enabled = false;
                ShipResponse.Instance.Call_PassengersToClimb();
                GameManager.Instance.MyCarGui_Go();
                GetComponent<MeshRenderer>().enabled = false;
                GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}
