/*
 * Sets up the truck model picked by the static truckNo. Start moves the four wheel objects flw,
 * frw, blw and brw to that truck's local positions and activates only the matching body among
 * body1 to body5. A truckNo outside 1 to 5 matches no branch and leaves the wheels and bodies as
 * they were placed in the scene.
 */
using UnityEngine;

public class Upgrade : MonoBehaviour {

	public GameObject flw;
	public GameObject frw;
	public GameObject blw;
	public GameObject brw;
	
	public GameObject body1;
	public GameObject body2;
	public GameObject body3;
	
	public GameObject body4;
	public GameObject body5;
	
	/// <summary>
	/// Each group of four vectors, numbered 1 to 5, holds the wheel local positions for one body;
	/// some groups repeat values, such as bl_2 and bl_1.
	/// </summary>
	private Vector3 fl_1 = new Vector3(-0.506f,-0.823f,1.777f);

	private Vector3 fr_1 = new Vector3(0.523f,-0.823f,1.751f);
	
	private Vector3 bl_1 = new Vector3(-0.544f,-0.823f,-1.562f);

	private Vector3 br_1 = new Vector3(0.51f,-0.82f,-1.562f);

	
	
	
	
	//2
	
	private Vector3 fl_2 = new Vector3(-0.3f,-0.82f,2.74f);
	
	private Vector3 fr_2 = new Vector3(0.722f,-0.82f,2.723f);
	
	private Vector3 bl_2 = new Vector3(-0.544f,-0.823f,-1.562f);
	
	private Vector3 br_2 = new Vector3(0.51f,-0.82f,-1.562f);
	
	
	
	
	
	//3

	private Vector3 fl_3 = new Vector3(-1.01f,-0.823f,2.907f);

	private Vector3 fr_3 = new Vector3(0.375f,-0.823f,2.881f);

	private Vector3 bl_3 = new Vector3(-0.986f,-0.823f,-1.56f);
	
	private Vector3 br_3 = new Vector3(0.35f,-0.82f,-1.56f);
	
	
	
	
	
	//4
	
	private Vector3 fl_4 = new Vector3(-1.01f,-0.823f,2.907f);

	private Vector3 fr_4 = new Vector3(0.717f,-0.823f,2.881f);

	private Vector3 bl_4 = new Vector3(-0.986f,-0.823f,-1.56f);
	
	private Vector3 br_4 = new Vector3(0.46f,-0.82f,-1.56f);

	
	
	
	
	//5
	
	private Vector3 fl_5 = new Vector3(-1.01f,-0.823f,2.8822f);

	private Vector3 fr_5 = new Vector3(0.523f,-0.823f,2.856f);

	private Vector3 bl_5 = new Vector3(-0.986f,-0.823f,-1.562f);

	private Vector3 br_5 = new Vector3(0.463f,-0.823f,-1.562f);



	/// <summary>
	/// Because this is static, Start reads whatever value another script set before this object
	/// started, and that value lasts across scene loads.
	/// </summary>
	public static int truckNo=1;
	// Use this for initialization
	void Start () {
		// The layout is chosen once at start, so changing truckNo later has no effect until this
		// Start runs again, for example in a reloaded scene.
		if(truckNo == 1){
			flw.transform.localPosition = fl_1;
			frw.transform.localPosition = fr_1;
			blw.transform.localPosition = bl_1;
			brw.transform.localPosition = br_1;
			// Each branch sets all five bodies, so exactly one is active whatever the scene had
			// enabled.
			body1.gameObject.SetActive (true);
			body2.gameObject.SetActive (false);
			body3.gameObject.SetActive (false);
			body4.gameObject.SetActive (false);
			body5.gameObject.SetActive (false);
		}else if(truckNo == 2){
			flw.transform.localPosition = fl_2;
			frw.transform.localPosition = fr_2;
			blw.transform.localPosition = bl_2;
			brw.transform.localPosition = br_2;
			body1.gameObject.SetActive (false);
			body2.gameObject.SetActive (true);
			body3.gameObject.SetActive (false);
			body4.gameObject.SetActive (false);
			body5.gameObject.SetActive (false);
		}else if(truckNo == 3){
			flw.transform.localPosition = fl_3;
			frw.transform.localPosition = fr_3;
			blw.transform.localPosition = bl_3;
			brw.transform.localPosition = br_3;
			body1.gameObject.SetActive (false);
			body2.gameObject.SetActive (false);
			body3.gameObject.SetActive (true);
			body4.gameObject.SetActive (false);
			body5.gameObject.SetActive (false);
		}else if(truckNo == 4){
			flw.transform.localPosition = fl_4;
			frw.transform.localPosition = fr_4;
			blw.transform.localPosition = bl_4;
			brw.transform.localPosition = br_4;
			body1.gameObject.SetActive (false);
			body2.gameObject.SetActive (false);
			body3.gameObject.SetActive (false);
			body4.gameObject.SetActive (true);
			body5.gameObject.SetActive (false);
		}else if(truckNo == 5){
			flw.transform.localPosition = fl_5;
			frw.transform.localPosition = fr_5;
			blw.transform.localPosition = bl_5;
			brw.transform.localPosition = br_5;
			body1.gameObject.SetActive (false);
			body2.gameObject.SetActive (false);
			body3.gameObject.SetActive (false);
			body4.gameObject.SetActive (false);
			body5.gameObject.SetActive (true);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
