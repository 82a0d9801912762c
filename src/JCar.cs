using UnityEngine;

public enum JWheelType { Front, Back, All }

/// <summary>
/// A car on four WheelColliders. HandleMotor turns a steer and an accel into the wheels' torque,
/// brake and steering, and keeps the motor's RPM and the distance driven; the gear is an index in
/// gearRatios, 0 being reverse.
/// </summary>
public class JCar : MonoBehaviour {
	public WheelCollider wheelFL;
	public WheelCollider wheelFR;
	public WheelCollider wheelBL;
	public WheelCollider wheelBR;

	public JWheelType wheelDrive = JWheelType.Back;

	public float[] gearRatios = { -3.2f, 3.2f, 2.1f, 1.5f, 1.1f, 0.85f };
	public float finalDrive = 3.4f;
	public float maxTorque = 150;
	public float maxBrakeTorque = 2000;
	public float maxSteer = 30;
	public float idleRPM = 800;
	public float maxRPM = 6000;
	// Seconds after a shift before the next one is taken.
	public float shiftPause = 0.5f;

	int gear = 1;
	float lastShift = -100;
	float motorRPM;
	float throttle;
	float totalDistance;

	public int CurrentGear { get { return gear; } }
	public float MotorRPM { get { return motorRPM; } }
	public bool MotorRunning { get { return motorRPM > idleRPM || throttle > 0; } }
	public float CurrentSpeed { get { return rigidbody.velocity.magnitude * 3.6f; } }
	public float TotalDistance { get { return totalDistance; } }
	public float LastSteer { get; private set; }
	public float LastAccel { get; private set; }

	public void ShiftUp() {
		if(Time.time - lastShift < shiftPause || gear >= gearRatios.Length - 1)
			return;
		gear++;
		lastShift = Time.time;
	}

	public void ShiftDown() {
		if(Time.time - lastShift < shiftPause || gear <= 0)
			return;
		gear--;
		lastShift = Time.time;
	}

	bool Driven(int wheel) {
		return wheelDrive == JWheelType.All || (wheelDrive == JWheelType.Front) == (wheel < 2);
	}

	public void HandleMotor(float steer, float accel) {
		LastSteer = steer;
		LastAccel = accel;
		WheelCollider[] wheels = { wheelFL, wheelFR, wheelBL, wheelBR };
		float ratio = gearRatios[gear] * finalDrive;
		float wheelRPM = 0;
		int driven = 0;
		float travelled = 0;
		for(int i=0;i<4;i++)
		{
			if(Driven(i))
			{
				wheelRPM += wheels[i].rpm;
				driven++;
			}
			travelled += wheels[i].rpm / 60 * 2 * Mathf.PI * wheels[i].radius;
		}
		float rpm = Mathf.Abs(wheelRPM / driven * ratio);
		motorRPM = Mathf.Clamp(rpm, idleRPM, maxRPM);
		throttle = Mathf.Max(accel, 0);
		// Past maxRPM the motor gives no more torque.
		float torque = rpm < maxRPM ? throttle * maxTorque * ratio / driven : 0;
		float brake = Mathf.Max(-accel, 0) * maxBrakeTorque;
		for(int i=0;i<4;i++)
		{
			wheels[i].motorTorque = Driven(i) ? torque : 0;
			wheels[i].brakeTorque = brake;
		}
		wheelFL.steerAngle = steer * maxSteer;
		wheelFR.steerAngle = steer * maxSteer;
		totalDistance += travelled / 4 * Time.deltaTime;
	}
}
