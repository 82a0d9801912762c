using UnityEngine;

/// <summary>
/// The player's car: the Horizontal axis steers and the Vertical axis gives throttle, or brakes
/// when negative. In automatic it shifts itself between the forward gears; in manual the keys e and
/// q shift up and down, into reverse too.
/// </summary>
public class JControlledCar : JCar {
	public bool automatic = true;
	public float shiftUpRPM = 5000;
	public float shiftDownRPM = 2500;

	void Update () {
		if(automatic)
			return;
		if(Input.GetKeyDown("e"))
			ShiftUp();
		if(Input.GetKeyDown("q"))
			ShiftDown();
	}

	void FixedUpdate () {
		if(automatic)
		{
			if(MotorRPM > shiftUpRPM)
				ShiftUp();
			else if(MotorRPM < shiftDownRPM && CurrentGear > 1)
				ShiftDown();
		}
		HandleMotor(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"));
	}
}
