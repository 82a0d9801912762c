/*
 * Replays recorded frames from a JRecordRoute as a ghost car: Activate places it at the start
 * stamp or destroys it, then each physics step applies the next frame.
 */
using UnityEngine;

public class JGhostCar : JCar {
		
	public JRecordRoute playback;
	public int playbackPos;
	public int endPos;
	public void Activate(int startStamp, int endStamp)
	{
		playbackPos = startStamp;
		endPos = endStamp;
		if(playback.IsValid(playbackPos))
		{
			
			JCarPoint cp = playback.GetHistory(playbackPos);
			transform.localPosition = cp.pos;
			transform.localRotation = cp.rot;
			gameObject.SetActiveRecursively(true);			
		}
		else
		{
			Destroy(gameObject);
		}
	}

	
	void FixedUpdate () {
		if(playback == null)
			return;
		
		float steer = 0;
		float accel = 0;
		int g = CurrentGear;
		
		// Plays through endPos inclusive, then removes itself.
		if(playbackPos>endPos)
		{
			Destroy(gameObject);
			return;
		}
		
		JCarPoint cp = playback.GetHistory(playbackPos++);
		steer = cp.steer;
		accel = cp.accel;
		g =cp.gear;
		
		transform.localPosition = cp.pos;
		transform.localRotation = cp.rot;
		rigidbody.velocity = cp.vel;

		// Shifts at most once per frame toward the recorded gear before driving the motor with the
		// recorded inputs.
		if(g>CurrentGear)
		{
			ShiftUp();	
		} else if(g<CurrentGear)
		{
			ShiftDown();
		}
		
		HandleMotor(steer,accel);
	}			
}
