/*
 * Spins each wheel mesh about its local x axis to match its collider's rpm.
 */
using UnityEngine;

public class RotateWheels : MonoBehaviour
{
  public WheelCollider flc,frc,blc,brc;
  public Transform flw,frw,blw,brw;
  void Start()
  {
  
  }

  void Update()
  {

    // rpm/60*360 gives degrees per second, so 120 rpm over a 0.02 s frame turns 14.4 degrees.
    flw.transform.Rotate(flc.rpm / 60 * 360 * Time.deltaTime, 0, 0);
    frw.transform.Rotate(frc.rpm / 60 * 360 * Time.deltaTime, 0, 0);
    blw.transform.Rotate(blc.rpm / 60 * 360 * Time.deltaTime, 0, 0);
    brw.transform.Rotate(brc.rpm / 60 * 360 * Time.deltaTime, 0, 0);
   
  }
}
