/*
 * Points an arrow flat toward the finish target, relative to the car's heading, and holds still
 * when nearly there.
 */
using UnityEngine;

public class JShowDirection : MonoBehaviour {
	public JFinish finish;
	public JCar car;
	
	void Update () {
		Vector3 dir = finish.Target() - car.transform.position;
		dir.y = 0;
		
		if(dir.sqrMagnitude < 0.1)
			return;
		
		transform.rotation = Quaternion.LookRotation(dir) * Quaternion.Inverse(car.transform.rotation);
	}
}
