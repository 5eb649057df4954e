/*
 * Chooses a main-menu background for the device's screen size and sets up this object's GUI
 * texture to fill the screen. Start runs once: it loads a texture from Resources into menuBG,
 * picked by screen width and exact resolution, then adjusts the transform's x-scale and sets the
 * pixel inset of this object's GUITexture.
 */
using UnityEngine;

public class GuiRatioFixer : MonoBehaviour {

    public float m_NativeRatio;

    public GUITexture menuBG;

    void Start()
    {
        m_NativeRatio = (float)Screen.width / Screen.height;
        // Width bands: up to 240 and 241–320 both get the same iPhone image; 321–599 checks for
        // exactly 480x854, else uses 480x800; 600 and above checks 720x1024 and 800x1280 exactly.
        if (Screen.width > 240) {
            if (Screen.width > 320) {
                // Width is an int, so this branch starts at 600.
                if (Screen.width > 599) {
                    if (Screen.width == 720 && Screen.height == 1024)
                    {
                        menuBG.texture = (Texture2D)Resources.Load("UI/Android/MainMenu_720x1024");
                    }
                    else if (Screen.width == 800 && Screen.height == 1280)
                    {
                        menuBG.texture = (Texture2D)Resources.Load("UI/Android/MainMenu_800x1280");
                    }
                    else {
                        // Any other size of 600 or wider lands here, e.g. 1080x1920 gets the
                        // 720x1280 image.
                        menuBG.texture = (Texture2D)Resources.Load("UI/Android/MainMenu_720x1280");
                    }
                } else {
                    
                    if (Screen.width == 480 && Screen.height == 854)
                    {
                        menuBG.texture = (Texture2D)Resources.Load("UI/MainMenuBgIphone5");
                    }
                    else {
                        menuBG.texture = (Texture2D)Resources.Load("UI/Android/MainMenu_480x800");
                    }
                }

            } else {
              
                menuBG.texture = (Texture2D)Resources.Load("UI/MainMenuBgIphone");          
            }
        } else {
            menuBG.texture = (Texture2D)Resources.Load("UI/MainMenuBgIphone"); 
        }

        //Get current aspect ratio
        float _currentRatio = (float)Screen.width / Screen.height;

        //Stretch X-scale
        Vector3 _currentScale = transform.localScale;
        _currentScale.x *= (m_NativeRatio / _currentRatio);
        transform.localScale = _currentScale;


        //fix the pixel inset
        guiTexture.pixelInset = new Rect(-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
    }
}
