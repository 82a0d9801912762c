/*
 * Rotates a dial on its local X axis to show the car's drive type.
 */
using UnityEngine;

public class JDisplayDrive : MonoBehaviour {
	public JCar car;
	
	float reading = 0.0f;

	public float factor = 51;

	void Start () {
	}
	
	void Update () {
		int drivestate = 0;
		
		switch(car.wheelDrive)
		{
		case JWheelType.Front: drivestate = 0; break;
		case JWheelType.Back: drivestate = 2; break;
		case JWheelType.All: drivestate = 1; break;
		}
		// Moves 20% toward the target each frame, so all-wheel drive settles at 51 degrees.
		reading = 0.8f * reading + 0.2f *drivestate* factor;
		transform.localRotation = Quaternion.Euler(reading,0,0);
	}
}
