/*
 * Each DoSpawn call after the first spawns a ghost that replays the recording from the previous
 * call's position up to now.
 */
using UnityEngine;

public class JSpawnGhosts : MonoBehaviour {
	public JGhostCar original;
	public JRecordRoute record;
	
	int lastSaved = -1;
	void Spawn(int startStamp, int endStamp)
	{
		JGhostCar spawn = (JGhostCar)Instantiate(original);
		spawn.Activate(startStamp,endStamp);
	}
	
	
	public void DoSpawn()
	{
		int posStamp = record.GetPos();
		if(lastSaved >= 0)
		{
			Spawn(lastSaved,posStamp);
		}
		lastSaved=posStamp;
	}
}
