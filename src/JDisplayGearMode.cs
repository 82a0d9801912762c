/*
 * Eases a dial toward 35 degrees in manual mode and 0 in automatic, moving 20% per frame.
 */
using UnityEngine;

public class JDisplayGearMode : MonoBehaviour {
	public JControlledCar car;
	
	float reading = 0.0f;

	public float factor = 35;

	void Start () {
	}
	
	void Update () {
		reading = 0.8f * reading + 0.2f * (car.automatic?0:1) * factor;
		transform.localRotation = Quaternion.Euler(reading,0,0);
	}
}
