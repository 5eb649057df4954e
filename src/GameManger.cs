using UnityEngine;

/// <summary>
/// Game-wide switches and multipliers, read by the ball and the bricks.
/// </summary>
public class GameManger : MonoBehaviour {
	
	public static bool pause, stopballmovement, stopBrickMove;
	public static bool AccelerationEnable = true;
	public static float speedmovement = 1f, accelerationspeed = 1f;
}
