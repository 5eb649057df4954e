using UnityEngine;
 
public class Example : MonoBehaviour
{
    // The variable to control where the scrollview 'looks' into its child elements.
    Vector2 scrollPos = new Vector2(356, 316);
 
    // The rect the scroll view will take up.
    Rect scrollRect = new Rect(10, 10, 460, 300);
 
    // The rect the content of the scroll view takes up.
    Rect scrollViewRect = new Rect(0, 0, 800, 600);
 
    /// <summary>
    /// The 800x600 content is seen through a 460x300 view, so it scrolls 340 across and 300 down.
    /// </summary>
    void OnGUI()
    {
        // Begin the ScrollView
        scrollPos = GUI.BeginScrollView(scrollRect, scrollPos, scrollViewRect);
 
        // Put something top-left
        GUI.Button(new Rect(0, 0, 100, 20), "Top-left");
 
        // Put something top-right
        GUI.Button(new Rect(120, 0, 100, 20), "Top-right");
 
        GUI.Button(new Rect(400, 180, 100, 20), "Bottom-left");
 
        // Put something bottom-right
        GUI.Button(new Rect(700, 580, 100, 20), "Bottom-Right");
    
        // End the ScrollView
        GUI.EndScrollView();
    }
}
