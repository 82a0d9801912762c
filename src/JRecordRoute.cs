using UnityEngine;

/// <summary>
/// One recorded physics step of a car.
/// </summary>
public class JCarPoint {
	public Vector3 pos;
	public Quaternion rot;
	public Vector3 vel;
	public float steer;
	public float accel;
	public int gear;
}

/// <summary>
/// Records the car it sits on, one JCarPoint each physics step, keeping the last historySize. A
/// stamp counts the samples taken; it stays valid while its sample is still kept.
/// </summary>
public class JRecordRoute : MonoBehaviour {
	public int historySize = 1000;

	JCarPoint[] history;
	int pos = -1;
	JCar car;

	void Start () {
		car = GetComponent<JCar>();
		history = new JCarPoint[historySize];
	}

	void FixedUpdate () {
		JCarPoint cp = new JCarPoint();
		cp.pos = transform.localPosition;
		cp.rot = transform.localRotation;
		cp.vel = rigidbody.velocity;
		cp.steer = car.LastSteer;
		cp.accel = car.LastAccel;
		cp.gear = car.CurrentGear;
		pos++;
		history[pos % historySize] = cp;
	}

	public int GetPos() {
		return pos;
	}

	public bool IsValid(int stamp) {
		return stamp >= 0 && stamp <= pos && stamp > pos - historySize;
	}

	public JCarPoint GetHistory(int stamp) {
		return history[stamp % historySize];
	}
}
