/*
 * Mirrors the left-moving brick: it starts moving right from level 7 on and bounces between x 67
 * and 89. The same game flags that pause the ball also halt it.
 */
using UnityEngine;

public class BrickMoveR : MonoBehaviour {

	private bool rightEnable;
	private void Start () {
		rightEnable = true;		
	}
	
	private void Update () {
		if(Menu.Level > 6) {			
			if(!GameManger.pause && !GameManger.stopBrickMove) {				
				// Level 7 moves at 2 units per second, level 8 at 2.5 and level 9 at 3.5; any
				// other level above 6 stays still.
				switch(Menu.Level){					
					case 7: {						
						if(rightEnable == true){
							transform.Translate(Vector3.right*Time.deltaTime*2);
						}
						else {
							transform.Translate(Vector3.left*Time.deltaTime*2);
						}						
						break;						
					}					
					case 8: {						
						if(rightEnable == true){
							transform.Translate(Vector3.right*Time.deltaTime*2.5f);
						}
						else {							
							transform.Translate(Vector3.left*Time.deltaTime*2.5f);
						}						
						break;						
					}					
					case 9: {						
						if(rightEnable == true){
							transform.Translate(Vector3.right*Time.deltaTime*3.5f);
						}
						else {							
							transform.Translate(Vector3.left*Time.deltaTime*3.5f);
						}						
						break;						
					}
					default: {						
						break;						
					}					
				}	
				// Past 89 it turns left and below 67 it turns right; in between the direction
				// holds.
				if(transform.position.x > 89) {					
					rightEnable = false;					
				}
				else if(transform.position.x < 67){					
					rightEnable = true;					
				}
			}				
		}		
	}	
}
