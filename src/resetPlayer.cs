/*
 * Respawns the active truck. Half a second after Start it caches the truck and registers itself
 * with the checkpoint getter. resetMe repositions by level when EuroTruckJoint reports no trailer
 * attached, otherwise at currentCheckPoint.
 */
using UnityEngine;

public class resetPlayer : MonoBehaviour
{
    public Transform currentCheckPoint;
    public GameObject currentPlayer;
    public checkPointgeter checkpointergetter;
    // Start is called before the first frame update
    void Start()
    {
        // currentPlayer stays null until this call, so resetMe's attached branch needs it first.
        Invoke("getCurrentTruck", 0.5f);
    }
    public void getCurrentTruck()
    {
        
        currentPlayer = TruckSwitchManager.instance.currentTruck;
        checkpointergetter.resetPlayr = this;
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    public void resetMe()
    {
        if (EuroTruckJoint.instance.attached == false)
        {
            PlayerPositionManager.instance.setPlayerPosition(PlayerPositionManager.currentLevel);
        }
        else
        {
            // The body is kinematic only during the teleport and is restored afterwards.
            currentPlayer.GetComponent<Rigidbody>().isKinematic = true;
            currentPlayer.transform.position = currentCheckPoint.position;
            currentPlayer.transform.rotation = currentCheckPoint.rotation;
            currentPlayer.GetComponent<Rigidbody>().isKinematic = false;
        }
    }
}
