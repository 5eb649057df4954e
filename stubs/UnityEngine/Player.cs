// Stand-in for the Unity engine: the scenes and the player loop, one fixed step of 0.02 s a frame,
// and at the end an inspector's view of the scene.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public static class Player
    {
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static int frame;
        static List<(IEnumerator routine, double due)> routines = new List<(IEnumerator, double)>();
        static string lastDrawn = "";

        // Replaces the scene's objects with the builder's, then wakes them, as a scene load does.
        public static void Load(string name)
        {
            objects.Clear();
            routines.Clear();
            scenes[name]();
            foreach (var b in Behaviours())
                Call(b, "Awake");
        }

        /// <summary>
        /// Each frame runs exactly one FixedUpdate pass and one Update pass, and calls OnGUI once,
        /// unlike Unity, where FixedUpdate may run zero or several times in a frame and OnGUI runs
        /// once per GUI event.
        /// </summary>
        public static void Frame()
        {
            foreach (var b in Behaviours().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Behaviours())
                Call(b, "FixedUpdate");
            foreach (var body in objects.Select(o => o.GetComponent<Rigidbody>()).Where(r => r != null && !r.isKinematic).ToList())
                body.transform.position = body.transform.position + body.velocity * Time.fixedDeltaTime;
            foreach (var b in Behaviours())
                Call(b, "Update");
            foreach (var r in routines.Where(r => Time.time >= r.due - 1e-6).ToList())
            {
                routines.Remove(r);
                Resume(r.routine);
            }
            GUI.drawn.Clear();
            foreach (var b in Behaviours())
                Call(b, "OnGUI");
            var drawn = string.Join("", GUI.drawn.Select(d => "\n  " + d));
            if (drawn != (frame == 0 ? "" : lastDrawn))
                Console.WriteLine($"[{Time.time:0.00}s] screen:" + (drawn == "" ? " nothing" : drawn));
            lastDrawn = drawn;
            Input.tap = null;
            frame++;
            if (Application.levelToLoad != null)
                Load(Application.levelToLoad);
            Application.levelToLoad = null;
        }

        // Runs the routine to its next yield, and puts it back until that wait is over.
        internal static void Resume(IEnumerator routine)
        {
            if (routine.MoveNext())
                routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        internal static void Call(MonoBehaviour b, string method) =>
            b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(b, null);

        static List<MonoBehaviour> Behaviours() => objects.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        // Each object with its position, scale, body and scripts' public fields, then the public
        // static fields of the game's classes.
        public static void Report()
        {
            foreach (var o in objects)
            {
                Console.WriteLine($"{o.name}: position {o.transform.position} scale {o.transform.localScale}");
                var body = o.GetComponent<Rigidbody>();
                if (body != null)
                    Console.WriteLine($"  Rigidbody velocity {body.velocity} isKinematic {body.isKinematic}");
                var texture = o.GetComponent<GUITexture>();
                if (texture != null)
                    Console.WriteLine($"  GUITexture texture {Text(texture.texture)} pixelInset {texture.pixelInset}");
                foreach (var b in o.components.OfType<MonoBehaviour>())
                    foreach (var f in b.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                        Console.WriteLine($"  {b.GetType().Name}.{f.Name} = {Text(f.GetValue(b))}");
            }
            var game = AppDomain.CurrentDomain.GetAssemblies().First(a => a.GetName().Name == "Assembly-CSharp");
            foreach (var t in game.GetTypes())
                foreach (var f in t.GetFields(BindingFlags.Public | BindingFlags.Static))
                    Console.WriteLine($"{t.Name}.{f.Name} = {Text(f.GetValue(null))}");
        }

        static string Text(object value) => value is float f ? Mathf.Text(f) : value?.ToString() ?? "null";
    }
}
