/*
 * Spawns one rocket copy at start, then launches it along this object's forward axis when Fire1 is
 * pressed.
 */
using UnityEngine;

[System.Serializable]
public partial class accelerometer : MonoBehaviour {
	
	public float moveThreshold, speed;
	public Rigidbody rocket, rocketClone;
	

	public accelerometer()
	{
		moveThreshold = 0.1f;
		speed = 1f;
	}

	public virtual void Start () {
		FireRocket();
	}
	

	public virtual void FireRocket () {
		 rocketClone = (Rigidbody) Instantiate(rocket, transform.position, transform.rotation);
	}
	
	public virtual void Update () {
		if (Input.GetButtonDown("Fire1")) {
			
			// Each press resets the same clone's velocity; no new rocket spawns.
			rocketClone.velocity = transform.forward * speed;
		}
	}
}
