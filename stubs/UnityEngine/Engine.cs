// Host side of the engine stand-in, not Unity: the scene list and its builders, the frame step,
// the input that the host feeds in, and whether the game has quit.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static List<string> scenes = new List<string>();
        public static List<Action> builders = new List<Action>();
        public static List<GameObject> objects = new List<GameObject>();
        public static string scene;
        internal static string next;
        internal static int frame;
        public static bool quit;
        public static Vector3 mouse;
        public static bool down;
        public static bool up;
        public static Dictionary<string, float> axes = new Dictionary<string, float>();
        private static HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();

        public static void Load(string name)
        {
            objects.Clear();
            touching.Clear();
            next = null;
            scene = name;
            builders[scenes.IndexOf(name)]();
            // No input reaches a scene before its scripts have started.
            Start(objects.ToArray());
        }

        // One frame of 0.02 s. Objects made during it join in the next one.
        public static void Step()
        {
            GameObject[] now = objects.ToArray();
            Start(now);
            Run(now, "FixedUpdate");
            Physics(now);
            Run(now, "Update");
            Run(now, "LateUpdate");
            frame++;
            down = false;
            up = false;
            if(next != null)
            {
                Load(next);
            }
        }

        private static void Start(GameObject[] now)
        {
            foreach(GameObject o in now)
            {
                foreach(Component component in o.components.ToArray())
                {
                    if(component is MonoBehaviour script && o.active && !script.started)
                    {
                        script.started = true;
                        Call(script, "Start");
                    }
                }
            }
        }

        private static void Run(GameObject[] now, string method)
        {
            foreach(GameObject o in now)
            {
                foreach(Component component in o.components.ToArray())
                {
                    if(component is MonoBehaviour script && o.active && script.started)
                    {
                        Call(script, method);
                    }
                }
            }
        }

        private static void Physics(GameObject[] now)
        {
            List<Collider2D> colliders = new List<Collider2D>();
            foreach(GameObject o in now)
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if(body != null && o.active)
                {
                    // Gravity and velocity move every active body each 0.02 s frame, with no mass,
                    // drag or collision response; unlike Unity, bodies here never push each other
                    // apart.
                    body.velocity.y -= 9.81f * body.gravityScale * 0.02f;
                    o.transform.position.x += body.velocity.x * 0.02f;
                    o.transform.position.y += body.velocity.y * 0.02f;
                }
                if(o.GetComponent<Collider2D>() != null && o.active)
                {
                    colliders.Add(o.GetComponent<Collider2D>());
                }
            }
            HashSet<(Collider2D, Collider2D)> before = touching;
            touching = new HashSet<(Collider2D, Collider2D)>();
            for(int i = 0; i < colliders.Count; i++)
            {
                for(int j = i + 1; j < colliders.Count; j++)
                {
                    // Any two active colliders whose boxes overlap send OnTriggerEnter2D and
                    // OnTriggerExit2D to both sides, with no Rigidbody2D or trigger flag needed.
                    // Unity sends trigger messages only when one collider is a trigger and a
                    // Rigidbody2D is involved.
                    if(colliders[i].Overlaps(colliders[j].transform.position, colliders[j].size))
                    {
                        touching.Add((colliders[i], colliders[j]));
                    }
                }
            }
            foreach((Collider2D, Collider2D) pair in before)
            {
                if(!touching.Contains(pair))
                {
                    Trigger(pair.Item1, pair.Item2, "OnTriggerExit2D");
                    Trigger(pair.Item2, pair.Item1, "OnTriggerExit2D");
                }
            }
            foreach((Collider2D, Collider2D) pair in touching)
            {
                if(!before.Contains(pair))
                {
                    Trigger(pair.Item1, pair.Item2, "OnTriggerEnter2D");
                    Trigger(pair.Item2, pair.Item1, "OnTriggerEnter2D");
                }
            }
        }

        private static void Trigger(Collider2D to, Collider2D other, string method)
        {
            foreach(Component component in to.gameObject.components.ToArray())
            {
                if(component is MonoBehaviour script)
                {
                    Call(script, method, other);
                }
            }
        }

        // As the engine does, a script's method is found by name, public or not, and what it
        // throws is written out while the game goes on.
        private static void Call(MonoBehaviour script, string method, params object[] args)
        {
            MethodInfo info = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if(info == null)
            {
                return;
            }
            try
            {
                info.Invoke(script, args);
            }
            catch(TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }
    }
}
