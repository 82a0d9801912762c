/*
 * Pins this object in place by joining it with a FixedJoint to a kinematic body at the same spot,
 * until removeLink destroys both.
 */
using UnityEngine;

public class TruckStarter : MonoBehaviour {

	private GameObject lockobj;
	private FixedJoint fjd;
	private GameObject bdy;
	
	void Start () {
		lockobj = new GameObject();
		lockobj.transform.position = transform.position;
		lockobj.name = "TRUCKLOCK";
		lockobj.AddComponent<Rigidbody>();
		lockobj.rigidbody.isKinematic = true;
		
		fjd = gameObject.AddComponent<FixedJoint>();
		fjd.connectedBody = lockobj.rigidbody;
	}

	public void removeLink(){
		Destroy (lockobj);
		Destroy (fjd);
	}
}
