using UnityEngine;

public class WheelRotater : MonoBehaviour {
	Vector3 speed=new Vector3(0.0f,0.0f,4.0f);
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Spins by a fixed 4 degrees about local z each frame, so the speed follows the frame
		// rate.
		transform.Rotate(speed);
	}
}
