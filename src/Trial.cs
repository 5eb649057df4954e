/*
 * Shows an end-of-content screen with a win banner, two lines about upcoming levels and an OK
 * button. Awake picks a text font by screen-width band and shares it with the OK style. OK or the
 * Android back key returns to SceneMode and clears the static play and mode flags.
 */
using UnityEngine;

public class Trial : MonoBehaviour
{
    public GUIStyle OkStyle;
    public GUIStyle PatchStyle;
    public GUIStyle TextStyleGame2;
    public GUIStyle WinLoseStyle;

    /// <summary>
    /// Captured once in Awake; OnGUI uses them only to choose text offsets, while rectangles are
    /// sized from the live Screen values.
    /// </summary>
    public int ScrW;
    public int ScrH;

    void Awake()
    {
        ScrW = Screen.width;
        ScrH = Screen.height;
        // Same bands as the menu: over 599, 321 to 599, 241 to 320, and 240 or less.
        if (ScrW > 240)
        {
            if (ScrW > 320)
            {
                if (ScrW > 599) //tablet
                {
                    TextStyleGame2.font = Resources.Load("Graphics/Fonts/AlfaSlabOne_22",typeof(Font)) as Font;
                }
                else
                    TextStyleGame2.font = Resources.Load("Graphics/Fonts/AlfaSlabOne_18", typeof(Font)) as Font;
            }
            else
                TextStyleGame2.font = Resources.Load("Graphics/Fonts/AlfaSlabOne_11", typeof(Font)) as Font;
        }
        else
            TextStyleGame2.font = Resources.Load("Graphics/Fonts/AlfaSlabOne_8", typeof(Font)) as Font;

        OkStyle.font = TextStyleGame2.font;
    }

    void Start()
    {

    }

    void OnGUI()
    {
        GUI.Box(new Rect(Screen.width *0.01f, Screen.height *0.38f, Screen.width *0.98f, Screen.height*0.23f),string.Empty, PatchStyle);

        WinLoseStyle.normal.background = Resources.Load("UI/Youwin") as Texture2D;

        // Drawn after the patch box with the default skin, so it covers the whole screen on top of
        // it.
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty);
        GUI.Label(new Rect(Screen.width * 0.17f, Screen.height * 0.3f, Screen.width * 0.65f, Screen.height * 0.13f), string.Empty,WinLoseStyle);

        // Only the 321 to 599 band starts the first line at 16% of the width instead of 15%, e.g.
        // 76.8 px rather than 72 px on a 480 px screen.
        if (ScrW > 240)
        {
            if (ScrW > 320)
            {
                if (ScrW > 599) //tablet
                {
                    GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), "New exciting levels are on the way.", TextStyleGame2);
                    GUI.Label(new Rect(Screen.width * 0.21f, Screen.height * 0.5f, Screen.width, Screen.height * 0.1f), "Please stay tuned for updates.", TextStyleGame2);
                }
                else
                { 
                    GUI.Label(new Rect(Screen.width * 0.16f, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), "New exciting levels are on the way.", TextStyleGame2);
                    GUI.Label(new Rect(Screen.width * 0.21f, Screen.height * 0.5f, Screen.width, Screen.height * 0.1f), "Please stay tuned for updates.", TextStyleGame2);
                }
            }
            else
            {
                GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), "New exciting levels are on the way.", TextStyleGame2);
                GUI.Label(new Rect(Screen.width * 0.21f, Screen.height * 0.5f, Screen.width, Screen.height * 0.1f), "Please stay tuned for updates.", TextStyleGame2);
            }
        }
        else
        {
            GUI.Label(new Rect(Screen.width * 0.15f, Screen.height * 0.45f, Screen.width, Screen.height * 0.1f), "New exciting levels are on the way.", TextStyleGame2);
            GUI.Label(new Rect(Screen.width * 0.21f, Screen.height * 0.5f, Screen.width, Screen.height * 0.1f), "Please stay tuned for updates.", TextStyleGame2);
        }

        if (GUI.Button(new Rect(Screen.width * 0.41f, Screen.height * 0.56f, Screen.width * 0.21f, Screen.height * 0.13f), "OK", OkStyle))
        {
            Application.LoadLevel("SceneMode");

            // Static fields survive scene loads, so the ball and mode flags are cleared here to
            // keep them from carrying into the next session.
            BallControl.startMoving = false;

            Menu.SelfModeStatus = false;
            Menu.ClassicModeStatus = false;
            Menu.ChallengeModeStatus = false;
        }

        // Unity reports the Android back button as Escape, and GetKey stays true while it is held,
        // so this runs the same exit as OK.
        if (Application.platform == RuntimePlatform.Android)
            if (Input.GetKey(KeyCode.Escape))
            {
                Application.LoadLevel("SceneMode");

                BallControl.startMoving = false;

                Menu.SelfModeStatus = false;
                Menu.ClassicModeStatus = false;
                Menu.ChallengeModeStatus = false;
            }
    }
}
