/*
 * Spins the object about its local negative z axis at speed degrees per second.
 */
using UnityEngine;

public class RotateObject11 : MonoBehaviour
{
    public float speed = 10.0f;


	void Update ()
	{
	            transform.Rotate(-Vector3.forward, speed * Time.deltaTime);
	        
	}
}
