// Stand-in for the Unity engine: objects, components and the assets that the game's scripts use.
using System.Collections;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        public override string ToString() => name;

        // Copies the original's object with all its components and their field values, and returns
        // the copy's matching component.
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (Component)original;
            var copy = new GameObject(source.gameObject.name + "(Clone)");
            copy.components.Clear();
            foreach (var c in source.gameObject.components)
                copy.components.Add(c.CopyTo(copy));
            copy.transform = (Transform)copy.components[0];
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (var b in copy.components.OfType<MonoBehaviour>())
                Player.Call(b, "Awake");
            return copy.components[source.gameObject.components.IndexOf(source)];
        }
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        public Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        // Public fields of a plain serializable class are created, as the engine's serializer does.
        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T { gameObject = this };
            foreach (var f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
                if (f.FieldType.IsDefined(typeof(SerializableAttribute), false) && !f.FieldType.IsSubclassOf(typeof(Object)) && f.FieldType.GetConstructor(Type.EmptyTypes) != null)
                    f.SetValue(c, Activator.CreateInstance(f.FieldType));
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
        public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
        public override string ToString() => $"{gameObject.name} ({GetType().Name})";

        internal virtual Component CopyTo(GameObject owner)
        {
            var c = (Component)MemberwiseClone();
            c.gameObject = owner;
            return c;
        }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        /// <summary>
        /// This runs the routine to its first yield and returns nothing, unlike Unity, which
        /// returns a Coroutine handle.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Player.Resume(routine);

        internal override Component CopyTo(GameObject owner)
        {
            var c = (MonoBehaviour)base.CopyTo(owner);
            c.started = false;
            return c;
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation = Quaternion.identity;
        public Vector3 forward => rotation * Vector3.forward;

        // Moves along the object's own axes, as the engine's default does.
        public void Translate(Vector3 translation) => position = position + rotation * translation;
    }

    // Mass 1, no gravity and no collisions.
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public Vector3 velocity;

        public void AddForce(Vector3 force)
        {
            if (!isKinematic)
                velocity = velocity + force * Time.fixedDeltaTime;
        }
    }

    public class Camera : Behaviour
    {
        public static Camera mainCamera => Player.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
        public Rect pixelInset;
    }

    public class Texture : Object { }

    public class Texture2D : Texture { }

    public class Font : Object { }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }
}
