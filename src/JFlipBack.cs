using UnityEngine;

public class JFlipBack : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// R zeroes velocity, keeps only yaw nudged by steering, and lifts one unit.
		if(Input.GetKeyDown("r"))
		{
			rigidbody.velocity = new Vector3(0,0,0);
			Vector3 rot = transform.localRotation.eulerAngles;
			rot.x = 0;
			rot.y = Mathf.Repeat(rot.y + Input.GetAxis("Horizontal")*5,360);
			rot.z = 0;
			transform.localRotation = Quaternion.Euler(rot);
			transform.localPosition = transform.localPosition + Vector3.up;
		}
	}
}
