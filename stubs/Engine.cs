// The engine's stand-in, not the engine: runs the scene that a host builds in fixed 1/60 s frames
// and prints one line, with Time.time, for each event.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> Objects = new List<GameObject>();
        public static readonly Dictionary<string, Action> Levels = new Dictionary<string, Action>();
        public static readonly List<string> Lines = new List<string>();
        public static string Level { get; private set; }
        internal static int frame;
        internal static string pending;
        internal static readonly List<Routine> routines = new List<Routine>();
        static readonly Dictionary<GameObject, float> doomed = new Dictionary<GameObject, float>();
        static HashSet<(GameObject, GameObject)> touching = new HashSet<(GameObject, GameObject)>();

        public static void Log(string text)
        {
            string line = Time.time.ToString("0.000") + " " + text;
            Lines.Add(line);
            Console.WriteLine(line);
        }

        /// <summary>Starts anew at time 0, with no input held, in the level registered as name.</summary>
        public static void Start(string name)
        {
            frame = 0;
            Lines.Clear();
            Input.axes.Clear();
            Load(name);
        }

        static void Load(string name)
        {
            foreach (GameObject o in Objects)
                o.destroyed = true;
            Objects.Clear();
            routines.Clear();
            doomed.Clear();
            touching.Clear();
            pending = null;
            Level = name;
            Levels[name]();
        }

        public static void Run(float seconds)
        {
            for (int n = (int)Math.Round(seconds * 60); n > 0; n--)
                Frame();
        }

        public static void Frame()
        {
            foreach (MonoBehaviour b in Scripts().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Awake");
                Call(b, "Main");
                if (Call(b, "Start") is IEnumerator steps)
                    b.StartCoroutine_Auto(steps);
            }
            foreach (Rigidbody body in Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Rigidbody>()).ToList())
                body.transform.position += body.velocity * Time.deltaTime;
            Triggers();
            foreach (MonoBehaviour b in Scripts())
                Call(b, "Update");
            // Coroutines of an inactive object are paused here and resume when it is active again,
            // unlike Unity, which stops them when the object is deactivated.
            foreach (Routine r in routines.ToList())
                if (routines.Contains(r) && r.owner.gameObject.activeSelf && r.due <= Time.time + 0.0001f)
                    r.Step();
            GUI.drawn.Clear();
            foreach (MonoBehaviour b in Scripts())
                Call(b, "OnGUI");
            foreach (GameObject o in doomed.Where(d => d.Value <= Time.time + 0.0001f).Select(d => d.Key).ToList())
            {
                Log("Destroy " + o.name);
                o.destroyed = true;
                Objects.Remove(o);
                doomed.Remove(o);
                routines.RemoveAll(r => r.owner.gameObject == o);
            }
            Input.keys.Clear();
            Input.buttons.Clear();
            frame++;
            if (pending != null)
                Load(pending);
        }

        static List<MonoBehaviour> Scripts() =>
            Objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>Boxes of their size around each active object's position; both sides hear of a new overlap once.</summary>
        static void Triggers()
        {
            List<Collider> boxes = Objects.Where(o => o.activeSelf).Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
            var now = new HashSet<(GameObject, GameObject)>();
            for (int i = 0; i < boxes.Count; i++)
                for (int j = i + 1; j < boxes.Count; j++)
                {
                    Vector3 d = boxes[i].transform.position - boxes[j].transform.position, reach = (boxes[i].size + boxes[j].size) * 0.5f;
                    var pair = (boxes[i].gameObject, boxes[j].gameObject);
                    // Any two colliders get OnTriggerEnter, unlike Unity, which also needs a
                    // Rigidbody on one side and a trigger collider; no exit or stay message is
                    // ever sent.
                    if (Math.Abs(d.x) < reach.x && Math.Abs(d.y) < reach.y && Math.Abs(d.z) < reach.z && now.Add(pair) && !touching.Contains(pair))
                    {
                        Send(boxes[i].gameObject, "OnTriggerEnter", boxes[j]);
                        Send(boxes[j].gameObject, "OnTriggerEnter", boxes[i]);
                    }
                }
            touching = now;
        }

        /// <summary>
        /// An object with no receiving method gets nothing and no error, unlike Unity's
        /// SendMessage, which by default logs an error.
        /// </summary>
        internal static void Send(GameObject o, string method, object value)
        {
            foreach (MonoBehaviour b in o.components.OfType<MonoBehaviour>().ToList())
                Call(b, method, value);
        }

        static object Call(MonoBehaviour b, string method, object value = null)
        {
            // GetMethod finds only public methods, so a private Update or OnTriggerEnter is never
            // called, unlike Unity, which calls message methods whatever their access.
            var m = b.GetType().GetMethod(method);
            return m == null || !b.gameObject.activeSelf ? null : m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { value });
        }

        internal static void Destroy(GameObject o, float t)
        {
            if (!doomed.TryGetValue(o, out float due) || Time.time + t < due)
                doomed[o] = Time.time + t;
        }

        /// <summary>A coroutine, or a method that InvokeRepeating calls every rate seconds.</summary>
        internal class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal string invoke;
            internal float due, rate;

            internal void Step()
            {
                if (invoke != null)
                {
                    due += rate;
                    Call(owner, invoke);
                }
                else if (steps.MoveNext())
                    due = Time.time + (steps.Current is WaitForSeconds wait ? wait.seconds : Time.deltaTime);
                else
                    routines.Remove(this);
            }
        }
    }
}
