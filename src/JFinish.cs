using UnityEngine;

/// <summary>
/// The finish: the point that the direction arrow shows, and a trigger that hands each pass of the
/// recorded car to the JSpawnGhosts beside it, which replays the lap just driven.
/// </summary>
public class JFinish : MonoBehaviour {
	public Vector3 Target() {
		return transform.position;
	}

	void OnTriggerEnter(Collider colInfo) {
		JSpawnGhosts spawner = GetComponent<JSpawnGhosts>();
		Rigidbody body = colInfo.attachedRigidbody;
		if(spawner != null && body != null && body.GetComponent<JRecordRoute>() == spawner.record)
			spawner.DoSpawn();
	}
}
