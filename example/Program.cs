/*
 * Runs one scene without a window. Play first resets the screen, platform, tilt, held keys, tap
 * and frame counter to fixed defaults, then applies the options from the second argument on. Each
 * option that takes a value consumes the argument after it. Play then loads the named scene, steps
 * Player.Frame for the requested time and prints Player.Report. The tests call Play directly, so
 * these resets are what return the device state to defaults between runs; the game's own static
 * fields are not reset here.
 */
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays one scene: dotnet run --project example -- SCENE [--screen WxH] [--android] [--tilt X,Y,Z]
/// [--hold NAME] [--click X,Y] [--set Class.field=value] [--rotate] [--seconds N]
/// </summary>
public static class Program
{
    public static void Main(string[] args) => Play(args);

    public static void Play(params string[] args)
    {
        // Invariant culture makes option parsing and the printed numbers use a dot as the decimal
        // point.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        Scenes.Register();
        Screen.width = 720;
        Screen.height = 1280;
        Application.platform = RuntimePlatform.LinuxEditor;
        Input.acceleration = new Vector3();
        Input.held.Clear();
        Input.tap = null;
        Player.frame = 0;
        var seconds = 5f;
        var rotate = false;
        for (var i = 1; i < args.Length; i++)
        {
            // The next argument is split ahead of time on commas and 'x', so both 1280x720 and
            // 0.5,0,0 give parts; it is null when no argument follows.
            var v = i + 1 < args.Length ? args[i + 1].Split(',', 'x') : null;
            switch (args[i])
            {
                case "--screen": Screen.width = int.Parse(v[0]); Screen.height = int.Parse(v[1]); i++; break;
                case "--android": Application.platform = RuntimePlatform.Android; break;
                case "--tilt": Input.acceleration = new Vector3(float.Parse(v[0]), float.Parse(v[1]), float.Parse(v[2])); i++; break;
                // A hold is recorded at frame 0, so GetButtonDown reports it only in the first
                // frame, while GetButton and GetKey see it for the whole run.
                case "--hold": Input.held[args[++i]] = 0; break;
                case "--click": Input.tap = new Vector2(float.Parse(v[0]), float.Parse(v[1])); i++; break;
                case "--rotate": rotate = true; break;
                case "--seconds": seconds = float.Parse(args[++i]); break;
                case "--set":
                    var set = args[++i].Split('=');
                    // Class.field=value looks the class up in the game's assembly and writes a
                    // static field, converting the text to the field's type.
                    var field = typeof(Menu).Assembly.GetType(set[0].Split('.')[0]).GetField(set[0].Split('.')[1]);
                    field.SetValue(null, Convert.ChangeType(set[1], field.FieldType));
                    break;
                default: throw new ArgumentException("unknown option " + args[i]);
            }
        }
        if (!Player.scenes.ContainsKey(args[0]))
        {
            Console.WriteLine($"unknown scene {args[0]}; scenes: {string.Join(", ", Player.scenes.Keys)}");
            return;
        }
        Player.Load(args[0]);
        // Frames are fixed 0.02 s steps: 5 seconds gives 250 frames, 0.02 gives one and 0 gives
        // none, which leaves only the load's Awake calls.
        var frames = (int)Math.Round(seconds / Time.fixedDeltaTime);
        for (var f = 0; f < frames; f++)
        {
            // Width and height swap once, before the middle frame: 0.1 s gives 5 frames, so the
            // swap comes before frame 2.
            if (rotate && f == frames / 2)
                (Screen.width, Screen.height) = (Screen.height, Screen.width);
            Player.Frame();
        }
        Player.Report();
    }
}
