/*
 * Scrolls this object left by speed units each frame and jumps it from past -407 back to -215,
 * looping the backdrop.
 */
using UnityEngine;

public class MenuCityMoment : MonoBehaviour
{

  public float speed=3;

  private Vector3 diff = new Vector3(3,0,0);
  
  void Start()
  {
    diff.x = speed;
  }
  
  void Update()
  {
    diff.x=speed;
    transform.position -= diff;

    if (transform.position.x < -407)
    {
      transform.position = new Vector3(-215, transform.position.y, transform.position.z);
    }

  }
}
