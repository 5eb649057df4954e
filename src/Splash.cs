/*
 * Loads the SceneMode scene on its first frame update.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	void Start () {}
    void Update()
    {
        Application.LoadLevel("SceneMode");
    }
	void OnGUI () {
	
	}
}
