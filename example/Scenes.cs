/*
 * Fills Player.scenes with one builder per scene name. Player.Load clears the current objects and
 * runs the builder, so every GameObject made here forms the new scene, and then it calls Awake on
 * the scene's scripts. The builders set fields directly where a saved scene would carry values or
 * links, such as the ball's speed, the bricks' shared starting x of 78 and the launcher's rocket
 * body.
 */
using UnityEngine;

/// <summary>
/// The editor's part: builds each scene's objects in code, their fields set as a scene sets them.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        Player.scenes["SceneSplash"] = () => new GameObject("Splash").AddComponent<Splash>();
        Player.scenes["SceneMode"] = () =>
        {
            var camera = new GameObject("Main Camera");
            camera.AddComponent<Camera>();
            camera.AddComponent<Menu>();
            camera.AddComponent<ScreenManager>();
            var background = new GameObject("Background");
            // The fixer and the GUITexture it fills sit on the same object.
            background.AddComponent<GuiRatioFixer>().menuBG = background.AddComponent<GUITexture>();
        };
        Player.scenes["SceneLoading"] = () => new GameObject("Loading").AddComponent<Loading>();
        Player.scenes["ScenePlay"] = () =>
        {
            var ball = new GameObject("Ball");
            ball.AddComponent<Rigidbody>();
            ball.AddComponent<BallControl>().speed = 100;
            new GameObject("BrickL").AddComponent<BrickMoveL>().transform.position = new Vector3(78, 0, 0);
            new GameObject("BrickR").AddComponent<BrickMoveR>().transform.position = new Vector3(78, 0, 0);
        };
        Player.scenes["SceneTrial"] = () => new GameObject("Trial").AddComponent<Trial>();
        Player.scenes["SceneExample"] = () => new GameObject("Example").AddComponent<Example>();
        Player.scenes["SceneRocket"] = () =>
        {
            var launcher = new GameObject("Launcher").AddComponent<accelerometer>();
            launcher.rocket = new GameObject("Rocket").AddComponent<Rigidbody>();
            launcher.speed = 10;
        };
    }
}
