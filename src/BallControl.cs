/*
 * Drives a rigidbody ball each physics step. It pushes the ball forward once the shared
 * startMoving flag is set, steers it sideways from device tilt, and freezes it by making it
 * kinematic while the game is paused or ball movement is stopped.
 */
using UnityEngine;

public class BallControl : MonoBehaviour {
	
	public float speed;
	private float iPx;
	
	/// <summary>
	/// Static, so one value is shared by every instance; until it is true no forward force is
	/// applied.
	/// </summary>
	public static bool startMoving = false;
	
	private void Start () {
	
	}

	private void FixedUpdate() {
		if(!GameManger.pause) {					
			if(startMoving) {						
				rigidbody.isKinematic = false;					
				rigidbody.AddForce(Vector3.forward*speed*Time.deltaTime*GameManger.speedmovement);
			}
			
			// Android reads the y tilt axis and maps positive to left; other platforms read x and
			// map positive to right.
			if(Application.platform == RuntimePlatform.Android) {					
				iPx = Input.acceleration.y;				
			}
			else {					
				iPx = iPhoneInput.acceleration.x;				
			}
			// Dead zone: a reading of 0.05 is ignored and 0.2 pushes, with a fixed-size push
			// however far past the threshold.
			if(Mathf.Abs(iPx) > moveThreshold && GameManger.AccelerationEnable) {					
				if(Application.platform == RuntimePlatform.Android) {
					if(iPx > 0){						
						rigidbody.AddForce(Vector3.left*speed*Time.deltaTime*GameManger.accelerationspeed);
					}
					else {						
						rigidbody.AddForce(Vector3.right*speed*Time.deltaTime*GameManger.accelerationspeed);
					}					
				}
				else {
					if(iPx > 0){						
						rigidbody.AddForce(Vector3.right*speed*Time.deltaTime*GameManger.accelerationspeed);
					}
					else {						
						rigidbody.AddForce(Vector3.left*speed*Time.deltaTime*GameManger.accelerationspeed);
					}
				}
			}
		}
		else {
			rigidbody.isKinematic = true;
		}
		// Checked last, so it overrides the isKinematic = false set above in the same step.
		if(GameManger.stopballmovement) {			
			rigidbody.isKinematic = true;			
		}		
	}
	
	private float mouseClicks;
	private float mouseTimer;
	private float moveThreshold = 0.1f;
	private float mouseTimerLimit = 0.5f;
	
	
	private void checkMouseDoubleClick() {		
		if(Input.GetButton("Fire1") && GUIUtility.hotControl == 0) {
			mouseClicks+=Time.deltaTime;
		}
		if(mouseClicks >= 1f && mouseClicks < 3f) {
			mouseTimer+=Time.fixedDeltaTime;
			if(mouseClicks == 2f) {					
				if((mouseTimer-mouseTimerLimit) < 0) {
					mouseTimer = 0;
					mouseClicks = 0;						
					rigidbody.isKinematic = false;					
					rigidbody.AddForce(Vector3.forward*speed*Time.deltaTime*GameManger.speedmovement);						
				}
				else {
					mouseClicks = 0;
					mouseTimer = 0;
				}				
			}
			if(mouseTimer > mouseTimerLimit) {
				mouseClicks = 0f;
				mouseTimer = 0f;
			}
		}		
	}
}
