using UnityEngine;

public class iamchildof : MonoBehaviour {


    // Use this for initialization
    void Start()
    {
        // Parenting happens once at Start, so a later truck switch is not followed.
        transform.parent = TruckSwitchManager.instance.currentTruck.transform;
    }

    // Update is called once per frame
    void Update () {
		
	}
}
