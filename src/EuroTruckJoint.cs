/*
 * Attaches a trailer to the truck when this object enters a trigger tagged Joint_01. The trailer
 * is snapped to trailerPoint, the joint is connected to the engine's rigidbody, and the attached
 * flags are set here and on the parent.
 */
using UnityEngine;

public class EuroTruckJoint : MonoBehaviour {

    public static EuroTruckJoint instance;

    public ConfigurableJoint _ConfigurableJoint;

    public GameObject TruckEngine;

    public trailerAttached parent;
    public bool attached;

    public GameObject arrow;

    public Transform trailerPoint;

	
    public GameObject trailer;

    public GameObject boundary;

    void Awake()
    {

        instance = this;

    }

    // Use this for initialization
    void Start () {

    }
	

	void OnTriggerEnter(Collider col)
	{
        Debug.Log("name ==" +col.gameObject.tag);
		if (col.tag == "Joint_01")
		{
            boundary.SetActive(false);
            // Pose is copied before connectedBody is set so the joint binds the bodies in this
            // aligned position.
            trailer.transform.position = trailerPoint.position;
            trailer.transform.rotation = trailerPoint.rotation;
            _ConfigurableJoint.connectedBody = TruckEngine.GetComponent<Rigidbody>();
            parent.attached = true;
            parent.setCamera();
            attached = true;
            Destroy(arrow);
		}
	}
}
