// Stand-in for the Unity engine: the device (screen, platform, accelerometer, buttons, taps), time
// and assets, as the host sets them.
namespace UnityEngine
{
    public static class Screen
    {
        public static int width = 720, height = 1280;
        public static Resolution currentResolution => new Resolution { width = width, height = height };
    }

    public enum KeyCode { Escape }

    public struct iPhoneTouch { }

    public static class Input
    {
        public static Vector3 acceleration;
        public static Vector2? tap;
        // Each button or key held, with the frame in which it went down.
        public static Dictionary<string, int> held = new Dictionary<string, int>();

        public static bool GetButton(string buttonName) => held.ContainsKey(buttonName);
        public static bool GetButtonDown(string buttonName) => held.TryGetValue(buttonName, out var frame) && frame == Player.frame;
        public static bool GetKey(KeyCode key) => held.ContainsKey(key.ToString());
    }

    public static class iPhoneInput
    {
        public static Vector3 acceleration => Input.acceleration;
    }

    public enum RuntimePlatform { LinuxEditor, Android }

    public static class Application
    {
        public static RuntimePlatform platform;
        internal static string levelToLoad;

        public static void LoadLevel(string name)
        {
            if (Player.scenes.ContainsKey(name))
            {
                Console.WriteLine($"[{Time.time:0.00}s] LoadLevel {name}");
                levelToLoad = name;
            }
            else
                Console.WriteLine($"[{Time.time:0.00}s] error: scene {name} is not in the build");
        }
    }

    public static class Time
    {
        /// <summary>
        /// This is fixed at 0.02 s here, unlike Unity, where deltaTime is the measured length of
        /// the last frame.
        /// </summary>
        public static float deltaTime => 0.02f;
        public static float fixedDeltaTime => 0.02f;
        internal static double time => Player.frame * 0.02;
    }

    // Loads from the Resources folder beside the program; a missing asset gives null.
    public static class Resources
    {
        public static Object Load(string path) => Load(path, null);

        public static Object Load(string path, Type systemTypeInstance)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources", Path.GetDirectoryName(path));
            var file = Directory.Exists(folder) ? Directory.GetFiles(folder, Path.GetFileName(path) + ".*").FirstOrDefault() : null;
            if (file == null)
                return null;
            var type = systemTypeInstance ?? (Path.GetExtension(file) == ".ttf" ? typeof(Font) : typeof(Texture2D));
            // An empty asset named with the whole path takes the place of the file's content,
            // unlike Unity, which returns the imported asset itself.
            var asset = (Object)Activator.CreateInstance(type);
            asset.name = path;
            return asset;
        }
    }
}
