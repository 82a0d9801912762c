/*
 * Eases a needle about local Y toward MotorRPM times factor, falling back to zero when the motor
 * stops.
 */
using UnityEngine;

public class JDisplayRPM : MonoBehaviour {
	public JCar car;
	
	float reading = 0.0f;

	public float factor = 0.0372f;

	void Start () {
	}
	
	void Update () {
		reading = 0.8f * reading + 0.2f * (car.MotorRunning?car.MotorRPM * factor:0);
		transform.localRotation = Quaternion.Euler(0,reading,0);
	}
}
