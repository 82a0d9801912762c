/*
 * Turns a speed needle by CurrentSpeed times factor and rolls odometer dials from TotalDistance,
 * lowest digit first.
 */
using UnityEngine;

public class JDisplaySpeed : MonoBehaviour {
	public JCar car;
	public Transform[] dials;

	public float factor = 1.2f;

	void Start () {
	}
	
	void Update () {
		transform.localRotation = Quaternion.Euler(0,car.CurrentSpeed * factor,0);
		
		int total = (int)car.TotalDistance;
		if(total < 0)
			total = 100000000 + total;		
		
		
		int frac = total % 100;
		total /= 100;
		for(int i=0;i<dials.Length;i++)
		{
			int one = total % 10;
			float angle = (one+frac*0.01f) * 36;
			
			// Only a 9 passes the fraction up, so 1950 shows 9.5 then 1.5, as on a rolling
			// odometer.
			if(one < 9)
				frac = 0;

			total /= 10;
			dials[i].localRotation = Quaternion.Euler(-angle,0,0);
		}
	}
}
