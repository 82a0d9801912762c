using UnityEngine;

/// <summary>
/// Chase camera. It eases Camera.main toward the target plus a per-view offset each frame and keeps
/// it aimed at the target.
/// </summary>
public class SmoothFollow : MonoBehaviour {
	//target is the gameobject that we follow
	public GameObject target;
	private GameObject tar;
	//static object
	public static SmoothFollow obj;

	private bool startfollow = true;

	private Vector3 dragreadypos = new Vector3 (11.25f, 0.83f, -1.54f);
	private Vector3 secview = new Vector3 (4.6f, 0.78f, -4.9f);
	private Vector3 thirdview = new Vector3(8.81f, 0.94f, 4.98f);
	
	public Vector3 dragview = new Vector3 (12.8f, 0.83f, -1.54f);

	//position offset
	public Vector3 posoffset=new Vector3(0f,0f,0f);
	
	//view position variables
	private Vector3 pos1=new Vector3(0f,0f,0f); 
	private Vector3 pos2=new Vector3(0f,0f,0f); 
	
	public int currentView=1;
	
	void Start(){
		obj = this;
		target = GameObject.Find ("TRUCK").gameObject;
		// Overrides the default of 1, so play starts in view 10 (dragview).
		currentView = 10;
	}

	void Update () 

	{    //return if no target is provided.
		// target is found by the name "TRUCK" in Start. If nothing has that name the camera never
		// moves.
		if(target==null) return;

		// A currentView other than 1, 2, 3 or 10 keeps the last pos1, so the camera holds its
		// previous offset.
		if (startfollow == true)
		{
			//set camera position value for the current view
			if (currentView == 1)
			{pos1 = target.transform.position + dragreadypos;}
			else if (currentView == 2)
			{pos1 = target.transform.position + secview;}
			else if (currentView == 3)
			{pos1 = target.transform.position + thirdview;}
			else if (currentView == 10)
			{pos1 = target.transform.position + dragview;}

			//set camera position
			Camera.main.transform.position= Vector3.Lerp(Camera.main.transform.position, pos1, Time.deltaTime * 2);
			Camera.main.transform.LookAt(target.transform);
			
			//drag zoom effect
			float dist= target.rigidbody.velocity.z;
			if(dist > 0 && dist <= 5)
				Camera.main.fieldOfView = 35 + dist;
		
		}
	}
}
