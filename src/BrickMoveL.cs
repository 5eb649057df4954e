/*
 * Slides the object back and forth along x from level 7 on, faster on higher levels, reversing at
 * fixed bounds. It halts while the game is paused or brick movement is stopped.
 */
using UnityEngine;

public class BrickMoveL : MonoBehaviour {
	
	private bool leftEnable;
	
	private void Start () {
		leftEnable = true;		
	}
	
	private void Update () {
		if(Menu.Level > 6) {						
			if(!GameManger.pause && !GameManger.stopBrickMove) {				
				// Speed in units per second is 2 at level 7, 2.5 at level 8 and 3.5 at level 9;
				// levels above 9 fall to default and do not move.
				switch(Menu.Level){					
					case 7: {						
						if(leftEnable){							
							transform.Translate(Vector3.left*Time.deltaTime*2);
						}
						else {							
							transform.Translate(Vector3.right*Time.deltaTime*2);
						}						
						break;						
					}					
					case 8: {						
						if(leftEnable){
							transform.Translate(Vector3.left*Time.deltaTime*2.5f);
						}
						else {
							transform.Translate(Vector3.right*Time.deltaTime*2.5f);
						}						
						break;						
					}					
					case 9: {						
						if(leftEnable){							
							transform.Translate(Vector3.left*Time.deltaTime*3.5f);
						}
						else {							
							transform.Translate(Vector3.right*Time.deltaTime*3.5f);
						}						
						break;						
					}					
					default: {						
						break;						
					}					
				}	
				// Between 67 and 89 the flag keeps its last value, so direction flips only on
				// crossing a bound.
				if(transform.position.x > 89) {					
					leftEnable = true;					
				}
				else if(transform.position.x < 67){					
					leftEnable = false;					
				}				
			}				
		}		
	}
}
