using UnityEngine;

/// <summary>
/// Carried by the main camera. Level and the mode flags are static, so they outlive scene loads.
/// </summary>
public class Menu : MonoBehaviour {
	
	public static int Level = 1;
	public static bool SelfModeStatus, ClassicModeStatus, ChallengeModeStatus;
	
	public ScreenManager ScrManager;
	public Rect StatusRect, SettingsRect, HelpRect;
}
