using UnityEngine;

public class iAmCheckPoint : MonoBehaviour {

    public resetPlayer mReset;


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// Only Player-tagged colliders record this checkpoint; a later one overwrites it.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Player")
        {
            mReset.currentCheckPoint = gameObject.transform;
        }
    }
}
