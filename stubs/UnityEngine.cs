// Stand-in for the Unity engine (UnityEngine): only the members the game's scripts call, behaving as
// Unity does for them. Engine.cs beside it plays the engine's loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class Object
    {
        public string name;

        public static T FindObjectOfType<T>() where T : Object
        {
            return Engine.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components).OfType<T>().FirstOrDefault();
        }

        public static void Destroy(Object obj, float t = 0)
        {
            Engine.destroys.Add((Engine.time + t, obj));
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transform = components.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            this.components.Add(transform);
            Engine.objects.Add(this);
            foreach (var type in components.Where(t => t != typeof(RectTransform)))
            {
                AddComponent(type);
            }
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (activeInHierarchy)
            {
                Engine.Awaken(this);
            }
            else
            {
                Engine.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
            }
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            if (activeInHierarchy)
            {
                Engine.Awaken(this);
            }
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return Engine.objects.FirstOrDefault(o => o.tag == tag && o.activeInHierarchy);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (var script in components.OfType<MonoBehaviour>().ToList())
            {
                Engine.Call(script, methodName, value);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        public T GetComponentInParent<T>() where T : Component
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var found = t.GetComponent<T>();
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);

        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        public Vector3 localPosition, localEulerAngles;
        public Vector3 localScale = new Vector3(1, 1, 1);
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }

        public Vector3 eulerAngles
        {
            get => parent == null ? localEulerAngles : parent.eulerAngles + localEulerAngles;
            set => localEulerAngles = parent == null ? value : value - parent.eulerAngles;
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                var worldPosition = position;
                var worldAngles = eulerAngles;
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
                position = worldPosition;
                eulerAngles = worldAngles;
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
    }

    public class Collider : Behaviour
    {
    }

    public class BoxCollider : Collider
    {
    }

    public class MeshCollider : Collider
    {
    }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Transform transform => gameObject.transform;

        internal Collision(GameObject gameObject)
        {
            this.gameObject = gameObject;
        }
    }

    public class Rigidbody : Component
    {
        public bool isKinematic;
    }

    public class MeshRenderer : Behaviour
    {
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;
    }

    public class Camera : Behaviour
    {
        public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
            .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    }
}
