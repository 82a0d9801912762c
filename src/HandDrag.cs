/*
 * Lets the player drag a car along its lane before the drive. A press makes the car kinematic and
 * ties it to dragobj with a breakable FixedJoint. While the button is held and
 * GameController.dragEnabled is set, Update moves the car to the pointer at the car's distance
 * from the camera, with x held fixed. Touching one of the listed vehicles ends the drag until the
 * next press, and drive_ready reports each frame whether the car is past the start point.
 */
using UnityEngine;

public class HandDrag : MonoBehaviour
{ 
  private bool mousedown;
  private Vector3 clickpoint,clickdiff,mouseworldpoint;
  private float cardist;
  public int breakforce=80000;
  private FixedJoint fj;
  
  public GameObject dragobj;

  private float carx;
  
  public bool drive_ready=false;
  
  private Transform startpoint;
  
  private bool privatedrag;
  void Start()
  {
    startpoint=GameObject.Find("StartPoint").transform;
    carx = transform.position.x;
  }
  
  void OnMouseDown()
  {

    mousedown = true;
    
    if(collider!=null)
    {
	

       collider.enabled=false;
       rigidbody.isKinematic=true;
	}
    
    // The x gap to the camera is passed as the depth for ScreenToWorldPoint, placing the pointer
    // at the car's distance.
    cardist = Camera.main.transform.position.x - transform.position.x;
    
    clickpoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,cardist));
    clickdiff = clickpoint - transform.position;
    // Zeroing x keeps only the y and z grab offset, so the grabbed point stays under the pointer
    // without the car leaving its lane.
    clickdiff.x=0;
    
    
    dragobj.transform.position = transform.position;
    dragobj.AddComponent<FixedJoint>();
    fj=dragobj.GetComponent<FixedJoint>();
    fj.connectedBody=rigidbody;
    fj.breakForce=breakforce;
    fj.breakTorque=breakforce;
	
	privatedrag=true;

  }

  void OnMouseUp()
  {
    if(collider!=null)
  	 {
		collider.enabled=true;
 		rigidbody.isKinematic=false;
		rigidbody.velocity=Vector3.zero;
  	  }

  }
 
  void OnCollisionEnter(Collision col)
  {
    if (col.gameObject.name == "TRUCK" || 
	    col.gameObject.name == "YELLOWVAN" || 
	    col.gameObject.name == "BLUERACECAR" || 
	    col.gameObject.name == "REDCAR" || 
	    col.gameObject.name == "YELLOWCAR" || 
	    col.gameObject.name == "TRACTOR" || 
	    col.gameObject.name == "ORANGEVAN" || 
	    col.gameObject.name == "BLUECAR2" || 
	    col.gameObject.name == "ORANGECAR" || 
	    col.gameObject.name == "LIGHTYELLOWCAR" || 
	    col.gameObject.name == "REDCAR" || 
	    col.gameObject.name == "WHITECAR" || 
	    col.gameObject.name == "BLUESMALLCAR" || 
	    col.gameObject.name == "YELLOWCAR" || 
	    col.gameObject.name == "YELVAN")
    {

      // Contact with any listed vehicle ends this drag; only a new press sets privatedrag again.
      privatedrag=false;
    }
  }


  
  void Update () 
  {
	if(Input.GetMouseButtonUp(0))
	 if(mousedown){
      mousedown = false;
       rigidbody.isKinematic=false;
      Destroy(fj);
     }
	
     if(mousedown)
      if(GameController.dragEnabled)
      if(privatedrag){
        

     cardist = Camera.main.transform.position.x - transform.position.x;
     mouseworldpoint = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x,Input.mousePosition.y,cardist));
     
        // x is pinned to the value read in Start.
        mouseworldpoint.x = carx;
        transform.position = mouseworldpoint - clickdiff;
     
      rigidbody.isKinematic=true;
      
 	}
    
    // Read by GameController's start button, which waits for every car to be past the start point.
    if(transform.position.z > startpoint.position.z)
    drive_ready = true;
    else drive_ready = false;
  }
}
