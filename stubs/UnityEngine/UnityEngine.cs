// Stand-in for the Unity engine, not the engine: the classes and members that the game's scripts
// call, plus the few that the host (example/) needs to build scenes and read them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        public string tag = "Untagged";
        internal bool active = true;
        internal List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public bool activeSelf { get { return active; } }
        public GameObject gameObject { get { return this; } }
        public Transform transform { get { return GetComponent<Transform>(); } }

        public void SetActive(bool value)
        {
            active = value;
        }

        public bool CompareTag(string tag)
        {
            return this.tag == tag;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach(Component component in components)
            {
                if(component is T found)
                {
                    return found;
                }
            }
            return null;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public bool CompareTag(string tag)
        {
            return gameObject.CompareTag(tag);
        }

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            // The copy is always active and the rotation is ignored. Unity gives the copy the
            // original's active state and the given rotation.
            GameObject copy = new GameObject(original.name);
            copy.tag = original.tag;
            copy.transform.position = position;
            foreach(Component component in original.components)
            {
                if(component is Transform)
                {
                    continue;
                }
                Component clone = (Component)component.MemberwiseClone();
                clone.gameObject = copy;
                if(clone is MonoBehaviour script)
                {
                    script.started = false;
                }
                copy.components.Add(clone);
            }
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        /// <summary>
        /// A plain field here, so code can assign transform.position.x directly. In Unity, position
        /// is a property returning a copy, and such an assignment does not compile.
        /// </summary>
        public Vector3 position;
    }

    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Overlaps(Vector3 point, Vector2 otherSize)
        {
            return Math.Abs(transform.position.x - point.x) * 2 < size.x + otherSize.x
                && Math.Abs(transform.position.y - point.y) * 2 < size.y + otherSize.y;
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float gravityScale = 1;
    }

    public class Animator : Component
    {
        private Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            bool value;
            bools.TryGetValue(name, out value);
            return value;
        }
    }

    public class Camera : Component
    {
        public static Camera main
        {
            get
            {
                foreach(GameObject o in Engine.objects)
                {
                    if(o.active && o.CompareTag("MainCamera") && o.GetComponent<Camera>() != null)
                    {
                        return o.GetComponent<Camera>();
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Screen coordinates are used as world units shifted by the camera position, with z kept.
        /// Unity maps pixels through the camera's projection.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return new Vector3(position.x + transform.position.x, position.y + transform.position.y, position.z);
        }
    }

    public static class Input
    {
        public static Vector3 mousePosition { get { return Engine.mouse; } }

        public static float GetAxisRaw(string axisName)
        {
            float value;
            Engine.axes.TryGetValue(axisName, out value);
            return value;
        }

        public static bool GetMouseButtonDown(int button)
        {
            // Only button 0 is ever reported as pressed; Unity also reports buttons 1 and 2.
            return button == 0 && Engine.down;
        }

        public static bool GetMouseButtonUp(int button)
        {
            return button == 0 && Engine.up;
        }
    }

    public static class Physics2D
    {
        public static Collider2D OverlapPoint(Vector2 point)
        {
            for(int i = Engine.objects.Count - 1; i >= 0; i--)
            {
                Collider2D collider = Engine.objects[i].GetComponent<Collider2D>();
                if(collider != null && Engine.objects[i].active && collider.Overlaps(point, new Vector2(0, 0)))
                {
                    return collider;
                }
            }
            return null;
        }
    }

    public static class Time
    {
        /// <summary>
        /// Time comes from the frame count at exactly 0.02 s per frame. In Unity, Time.time in
        /// Update follows real elapsed time.
        /// </summary>
        public static float time { get { return Engine.frame * 0.02f; } }
    }

    public static class Random
    {
        private static System.Random random = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return random.Next(minInclusive, maxExclusive);
        }
    }

    public static class Mathf
    {
        public static float Round(float f)
        {
            return (float)Math.Round(f);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept only in memory for this process, so they outlast scene loads and tests
        /// but not the run; Unity saves them to disk.
        /// </summary>
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is int ? (int)value : 0;
        }

        public static float GetFloat(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is float ? (float)value : 0f;
        }

        public static string GetString(string key)
        {
            object value;
            return values.TryGetValue(key, out value) && value is string ? (string)value : "";
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public struct Quaternion
    {
        public static Quaternion identity { get { return new Quaternion(); } }
    }
}
