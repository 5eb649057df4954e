/*
 * Shows an animated "Loading" label, then switches to the ScenePlay scene. Start picks a font size
 * by screen width and arms the timer. Each OnGUI pass draws the text for the current menuID, and
 * when enable_timer is set it starts StopWatch. After 1.1 seconds, StopWatch advances menuID and
 * re-arms the flag. So menuID steps from 0 to 3 about every 1.1 seconds, adding one dot each step,
 * and reaching 3 starts the scene load.
 */
using UnityEngine;
using System.Collections;


public class Loading : MonoBehaviour
{
	
	/*---------------------
	Private var
	----------------------*/
	private int menuID;
	/*---------------------
	Public Var
	----------------------*/
	public Texture Loadingtext;
	public Texture Loadingpoint;
	private bool enable_timer;
	private float ScaleWidth;
	private float ScaleHeight;
	private ScreenManager _scrManager;
	public GUIStyle fontstyle;
	public Font font;
	
	void Start()
	{
		menuID = 0;
		enable_timer = true;
		
		
		
		// Same width bands as the menu background (up to 240, 241–320, 321–599, 600 and up), each
		// with a larger font.
		if (Screen.width > 240) {
			if (Screen.width > 320) {
				if (Screen.width > 599) {
					font = (Font)Resources.Load("Graphics/Fonts/AlfaSlabOne_37", typeof(Font));
				} else {
					font = (Font)Resources.Load("Graphics/Fonts/AlfaSlabOne_27", typeof(Font));
				}			
			} else {
				font = (Font)Resources.Load("Graphics/Fonts/AlfaSlabOne_16", typeof(Font));
			}
		} else {
			font = (Font)Resources.Load("Graphics/Fonts/AlfaSlabOne_11", typeof(Font));
		}
		fontstyle.font = font;		
		
	}		
	void Update()
	{

	}	
	
	IEnumerator StopWatch(float time){
		yield return new WaitForSeconds(time);
		menuID += 1;
		enable_timer = true; 
	}
	
	/* --------------
			OnGUI
	----------------*/
	
	void OnGUI()
	{
		
		switch (menuID)
		{
			
			
		case 0:
			GUI.Label(new Rect(Screen.width * 0.67f, Screen.height * 0.95f, Screen.width, Screen.height * 0.1f), "Loading", fontstyle);
			break;
		case 1:
			GUI.Label(new Rect(Screen.width * 0.67f, Screen.height * 0.95f, Screen.width, Screen.height * 0.1f), "Loading.", fontstyle);
			break;
		case 2:
			GUI.Label(new Rect(Screen.width * 0.67f, Screen.height * 0.95f, Screen.width, Screen.height * 0.1f), "Loading..", fontstyle);
			break;
		case 3:
			GUI.Label(new Rect(Screen.width * 0.67f, Screen.height * 0.95f, Screen.width, Screen.height * 0.1f), "Loading...", fontstyle);
			// Reached about 3.3 seconds after start, after three 1.1 s waits.
			Application.LoadLevel("ScenePlay");
			break;
		default:
			break;
		}
		
		// Clearing the flag right after starting keeps only one StopWatch pending, since OnGUI can
		// run several times per frame.
		if(enable_timer)
		{
			StartCoroutine(StopWatch(1.1f));
			enable_timer = false;
		}
		
	}

}
