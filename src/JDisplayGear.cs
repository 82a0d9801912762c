/*
 * Eases a dial toward CurrentGear times factor degrees on local X, so gear 2 settles at -72.
 */
using UnityEngine;

public class JDisplayGear : MonoBehaviour {
	public JCar car;
	
	float reading = 0.0f;

	public float factor = -36;

	void Start () {
	}
	
	void Update () {
		reading = 0.8f * reading + 0.2f * car.CurrentGear * factor;
		transform.localRotation = Quaternion.Euler(reading,0,0);
	}
}
