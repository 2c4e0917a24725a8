/*
 * Spins the object around its Y axis at speed degrees per second.
 */
using UnityEngine;

public class roll : MonoBehaviour
{
    public float speed=5f;
	
	void Update () {
		transform.Rotate(0, speed * Time.deltaTime, 0);
	}
}
