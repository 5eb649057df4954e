/*
 * Sizes the GUI to the device screen. Awake reads the screen dimensions and uses one of four width
 * bands to load three fonts and two button-size fractions, then hands itself to the Menu on the
 * main camera. LoginButtonRect turns those fractions into rectangles for a numbered layout type.
 * Update refreshes the dimensions and three of Menu's rectangles when the resolution check trips.
 */
using UnityEngine;

public class ScreenManager : MonoBehaviour
{
    public float ScrW, ScrH;

    public Font font;
    public Font font1;
    public Font font2;

    /// <summary>
    /// Button width and height as fractions of ScrW and ScrH, set per band in Awake; 0.73 of an 800
    /// px wide screen gives a 584 px button.
    /// </summary>
    public float LoginMenuButtonWidth;
    public float LoginMenuButtonHeight;

    /// <summary>
    /// Places a rectangle at (startX, startY) sized by type, and unknown types get the default
    /// quarter-width button; on 800x1280 with fractions 0.73 and 0.12, type 1 gives 292 x 153.6 and
    /// type 6 gives 116.8 x 76.8.
    /// </summary>
    public Rect LoginButtonRect(float startX, float startY, int type)
    {
        switch (type)
        {
            case 0://fullscreen down
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth, ScrH * LoginMenuButtonHeight);
            case 1://1/2 switch mode horizontal (without heigh)
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 2, ScrH * LoginMenuButtonHeight);
            case 2:
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 3, ScrH * LoginMenuButtonHeight);
            case 3://status
                // Types 3 to 5 ignore the width fraction and leave startX free on both sides, so
                // the box is centred; startX 20 on 800 px gives width 760.
                return new Rect(startX, startY, ScrW - (2 * startX), ScrH * LoginMenuButtonHeight / 2);
            case 4:
                return new Rect(startX, startY, ScrW - (2 * startX), ScrH * LoginMenuButtonHeight / (1.5f));
            case 5://status
                return new Rect(startX, startY, ScrW - (2 * startX), ScrH * LoginMenuButtonHeight * 2);
            case 6:
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 5, ScrH * LoginMenuButtonHeight / 2);
            case 7://how to play
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / (1.5f), ScrH * LoginMenuButtonHeight * 3);
            case 8:
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 3, ScrH * LoginMenuButtonHeight / (1.5f));
            case 9:
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth, ScrH * LoginMenuButtonHeight * 1.5f);
            case 10:
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 3, ScrH * LoginMenuButtonHeight);
            case 11: //buy
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 3, ScrH * LoginMenuButtonHeight);
            case 12: //status bar patch
                // Types 12 to 15 use fixed screen fractions, so they do not change with the width
                // band.
                return new Rect(startX, startY, ScrW * (0.8f), ScrH * (0.12f));
            case 13:
                return new Rect(startX, startY, ScrW * (0.21f), ScrH * (0.13f));
            case 14: //right top patch
                return new Rect(startX, startY, ScrW * (0.99f), ScrH * (0.20f));
            case 15: //right patch
                return new Rect(startX, startY, ScrW * (0.99f), ScrH * (0.9f));
            case 16: //challenge list box location
                return new Rect(startX, startY, (ScrW * LoginMenuButtonWidth) / (2.1f), (ScrH * LoginMenuButtonHeight) * (1.6f));
            case 17: //mute-unmute
                return new Rect(startX, startY, (ScrW * LoginMenuButtonWidth) / (4.0f), (ScrH * LoginMenuButtonHeight) / (1.3f));
            default:
                return new Rect(startX, startY, ScrW * LoginMenuButtonWidth / 4, ScrH * LoginMenuButtonHeight);
        }
    }

    /// <summary>
    /// Bands are tested from narrow to wide: up to 240, 241 to 320, 321 to 599, over 599; every
    /// branch assigns all fonts and both fractions.
    /// </summary>
    void Awake()
    {
        ScrW = Screen.width;
        ScrH = Screen.height;

        if (ScrW > 240)
        {
            if (ScrW > 320)
            {
                if (ScrW > 599) //tablet
                {
                    font = Resources.Load("Graphics/Fonts/AlfaSlabOne_22", typeof(Font)) as Font;
                    font1 = Resources.Load("Graphics/Fonts/AlfaSlabOne_24", typeof(Font)) as Font;
                    font2 = Resources.Load("Graphics/Fonts/AlfaSlabOne_32", typeof(Font)) as Font;

                    LoginMenuButtonWidth = 0.73f;
                    LoginMenuButtonHeight = 0.12f;
                }
                else if (Screen.width == 480 && Screen.height == 854) //my phone
                {
                    font = Resources.Load("Graphics/Fonts/AlfaSlabOne_18", typeof(Font)) as Font;
                    font1 = Resources.Load("Graphics/Fonts/AlfaSlabOne_22", typeof(Font)) as Font;
                    font2 = Resources.Load("Graphics/Fonts/AlfaSlabOne_32", typeof(Font)) as Font;

                    LoginMenuButtonWidth = 0.73f;
                    LoginMenuButtonHeight = 0.13f;
                }
                else  //heigher phones
                {
                    font = Resources.Load("Graphics/Fonts/AlfaSlabOne_18", typeof(Font)) as Font;
                    font1 = Resources.Load("Graphics/Fonts/AlfaSlabOne_22", typeof(Font)) as Font;
                    font2 = Resources.Load("Graphics/Fonts/AlfaSlabOne_32", typeof(Font)) as Font;

                    LoginMenuButtonWidth = 0.73f;
                    LoginMenuButtonHeight = 0.13f;
                }
            }
            else
            {
                font = Resources.Load("Graphics/Fonts/AlfaSlabOne_11", typeof(Font)) as Font;
                font1 = Resources.Load("Graphics/Fonts/AlfaSlabOne_13", typeof(Font)) as Font;
                font2 = Resources.Load("Graphics/Fonts/AlfaSlabOne_22", typeof(Font)) as Font;

                LoginMenuButtonWidth = 0.65f;
                LoginMenuButtonHeight = 0.13f;
            }
        }
        else
        {
            font = Resources.Load("Graphics/Fonts/AlfaSlabOne_8", typeof(Font)) as Font;
            font1 = Resources.Load("Graphics/Fonts/AlfaSlabOne_8", typeof(Font)) as Font;
            font2 = Resources.Load("Graphics/Fonts/AlfaSlabOne_11", typeof(Font)) as Font;

            LoginMenuButtonWidth = 0.65f;
            LoginMenuButtonHeight = 0.13f;
        }

        // Requires a main camera carrying a Menu component, otherwise this line fails with a null
        // reference.
        Camera.mainCamera.gameObject.GetComponent<Menu>().ScrManager = this;
    }

    void Update()
    {
        // When the resolution differs from the cached size, the cache is refreshed from Screen and
        // Menu's status, settings and help rectangles are rebuilt.
        if (Screen.currentResolution.width != ScrW || Screen.currentResolution.height != ScrH)
        {
            ScrW = Screen.width;
            ScrH = Screen.height;
            Camera.mainCamera.gameObject.GetComponent<Menu>().StatusRect = LoginButtonRect(0, 0, 4);
            // Icons are squares of side 5% of the width at the top right; at 800 px settings sits
            // at x 760 and help at x 712, leaving an 8 px gap.
            Camera.mainCamera.gameObject.GetComponent<Menu>().SettingsRect = new Rect(ScrW - 0.05f * ScrW, 0, ScrW * 0.05f, ScrW * 0.05f);
            Camera.mainCamera.gameObject.GetComponent<Menu>().HelpRect = new Rect(ScrW - 0.11f * ScrW, 0, ScrW * 0.05f, ScrW * 0.05f);
        }
    }
}
