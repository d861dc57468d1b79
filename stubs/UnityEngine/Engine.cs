// Stand-in for the Unity engine (UnityEngine): the frame loop that runs the game's scripts, and the
// small entry the host and the tests drive it through. Unity itself can't run here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float left;
        }

        const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly List<MonoBehaviour> waking = new List<MonoBehaviour>();
        static HashSet<(int, int)> touching = new HashSet<(int, int)>();
        static Func<int, string> builder;
        static int pendingLevel = -1;
        static bool inFrame;
        static bool building;

        /// <summary>
        /// Seconds of sound played since the reset: 1/60 a frame, whatever the time scale.
        /// </summary>
        internal static float clock;

        /// <summary>
        /// URLs the game opened, for the host to show.
        /// </summary>
        public static readonly List<string> OpenedUrls = new List<string>();

        /// <summary>
        /// The live scene objects, in the order they were made.
        /// </summary>
        public static IEnumerable<GameObject> Objects
        {
            get { return objects.ToList(); }
        }

        /// <summary>
        /// Every saved value by key, ints and floats as they were saved.
        /// </summary>
        public static IReadOnlyDictionary<string, object> Prefs
        {
            get { return PlayerPrefs.values; }
        }

        /// <summary>
        /// Clears every object, saved value, input and setting, and takes the function that builds
        /// scene n and returns its name.
        /// </summary>
        public static void Reset(Func<int, string> sceneBuilder)
        {
            objects.Clear();
            scripts.Clear();
            invokes.Clear();
            doomed.Clear();
            waking.Clear();
            touching.Clear();
            PlayerPrefs.values.Clear();
            Input.fed.Clear();
            Input.held.Clear();
            OpenedUrls.Clear();
            Screen.width = 1920;
            Screen.height = 1080;
            Time.timeScale = 1;
            Time.deltaTime = 1 / 60f;
            clock = 0;
            builder = sceneBuilder;
            pendingLevel = -1;
            inFrame = false;
        }

        /// <summary>
        /// Puts a touch into the next frame.
        /// </summary>
        public static void Touch(Vector2 position, TouchPhase phase)
        {
            Input.fed.Add(new Touch { position = position, phase = phase });
        }

        /// <summary>
        /// Holds a key down for the next frame.
        /// </summary>
        public static void Key(KeyCode key)
        {
            Input.held.Add(key);
        }

        /// <summary>
        /// Makes an object and its children a prefab: an asset that Instantiate copies, with no
        /// Awake, Start, Update or physics of its own, that outlives scene loads.
        /// </summary>
        public static void MarkPrefab(GameObject prefab)
        {
            prefab.asset = true;
            objects.Remove(prefab);
            foreach (Component c in prefab.components)
                if (c is MonoBehaviour m)
                {
                    scripts.Remove(m);
                    waking.Remove(m);
                }
            foreach (Transform child in prefab.transform.children)
                MarkPrefab(child.gameObject);
        }

        /// <summary>
        /// Runs one frame of 1/60 s of game time with the input fed since the last one.
        /// </summary>
        public static void Frame()
        {
            inFrame = true;
            clock += 1 / 60f;
            Time.deltaTime = 1 / 60f * Time.timeScale;
            Physics();
            List<MonoBehaviour> now = scripts.ToList();
            foreach (MonoBehaviour s in now)
                if (Running(s) && !s.started)
                {
                    s.started = true;
                    Call(s, "Start");
                }
            foreach (MonoBehaviour s in now)
                if (Running(s) && s.started)
                    Call(s, "Update");
            foreach (Invocation i in invokes.ToList())
            {
                i.left -= Time.deltaTime;
                if (i.left > 0) continue;
                invokes.Remove(i);
                if (Object.Alive(i.target)) Call(i.target, i.method);
            }
            foreach (Object o in doomed.ToList())
                DestroyNow(o);
            doomed.Clear();
            inFrame = false;
            Input.fed.Clear();
            Input.held.Clear();
            if (pendingLevel >= 0) LoadLevel(pendingLevel);
        }

        internal static void LoadLevel(int index)
        {
            if (inFrame)
            {
                pendingLevel = index;
                return;
            }
            pendingLevel = -1;
            foreach (GameObject o in objects.ToList())
                if (o.transform.parent == null && !o.keep) DestroyNow(o);
            building = true;
            Application.loadedLevel = index;
            Application.loadedLevelName = builder(index);
            building = false;
            foreach (MonoBehaviour s in waking.ToList())
                if (s.gameObject.activeInHierarchy) Call(s, "Awake");
            waking.Clear();
        }

        internal static void Destroy(Object obj)
        {
            if (inFrame) doomed.Add(obj);
            else DestroyNow(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (!Object.Alive(obj)) return;
            obj.destroyed = true;
            if (obj is GameObject go)
            {
                objects.Remove(go);
                foreach (Component c in go.components)
                    if (c is MonoBehaviour m) scripts.Remove(m);
                foreach (Transform child in go.transform.children.ToList())
                    DestroyNow(child.gameObject);
                go.transform.parent = null;
            }
            else if (obj is Component c)
            {
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour m) scripts.Remove(m);
            }
            invokes.RemoveAll(i => !Object.Alive(i.target));
        }

        /// <summary>
        /// Runs Awake on a script added to an active object, or once the scene being built is
        /// complete.
        /// </summary>
        internal static Component Awake(Component c)
        {
            if (c is MonoBehaviour s && !c.gameObject.asset)
            {
                scripts.Add(s);
                if (building) waking.Add(s);
                else if (c.gameObject.activeInHierarchy) Call(s, "Awake");
            }
            return c;
        }

        /// <summary>
        /// Copies the object, its children and their components, points references into the
        /// original's hierarchy at the copies, and names the copy "(Clone)".
        /// </summary>
        internal static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> copies = new Dictionary<Object, Object>();
            GameObject root = Copy(original, null, copies);
            root.name = original.name + "(Clone)";
            root.transform.position = position;
            root.transform.eulerAngles = rotation.eulerAngles;
            foreach (Object copy in copies.Values)
                if (copy is Component c && !(c is Transform))
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(AnyInstance | BindingFlags.DeclaredOnly))
                            f.SetValue(c, Pointed(f.GetValue(c), copies));
            foreach (Object copy in copies.Values)
                if (copy is MonoBehaviour s) Awake(s);
            return root;
        }

        static GameObject Copy(GameObject original, Transform parent, Dictionary<Object, Object> copies)
        {
            GameObject go = new GameObject(original.name);
            go.tag = original.tag;
            go.SetActive(original.activeSelf);
            go.transform.parent = parent;
            go.transform.localPosition = original.transform.localPosition;
            go.transform.localScale = original.transform.localScale;
            go.transform.eulerAngles = original.transform.eulerAngles;
            copies[original] = go;
            copies[original.transform] = go.transform;
            foreach (Component c in original.components.Skip(1))
            {
                Component copy = c.Clone();
                copy.id = ++Object.count;
                copy.destroyed = false;
                if (copy is MonoBehaviour m) m.started = false;
                copies[c] = go.Add(copy);
            }
            foreach (Transform child in original.transform.children)
                Copy(child.gameObject, go.transform, copies);
            return go;
        }

        static object Pointed(object value, Dictionary<Object, Object> copies)
        {
            if (value is Object o && copies.TryGetValue(o, out Object copy)) return copy;
            if (value is Array a)
            {
                Array array = (Array)a.Clone();
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(Pointed(array.GetValue(i), copies), i);
                return array;
            }
            return value;
        }

        static bool Running(MonoBehaviour s)
        {
            return Object.Alive(s) && s.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Calls the script's method of that name that takes no parameter, or the collider when
        /// one is given; a script without it is skipped.
        /// </summary>
        static void Call(MonoBehaviour s, string method, Collider2D other = null)
        {
            Type[] types = other == null ? Type.EmptyTypes : new[] { typeof(Collider2D) };
            MethodInfo m = s.GetType().GetMethod(method, AnyInstance, null, types, null);
            if (m == null) return;
            try
            {
                m.Invoke(s, other == null ? null : new object[] { other });
            }
            catch (TargetInvocationException e)
            {
                // As in Unity, a script's exception is logged and the frame goes on.
                Console.Error.WriteLine(s.GetType().Name + "." + method + ": " + e.InnerException.GetType().Name + ": " + e.InnerException.Message);
            }
        }

        /// <summary>
        /// Moves every body by its velocity, lets gravity act, and sends the trigger messages of
        /// colliders that start or go on overlapping.
        /// </summary>
        static void Physics()
        {
            List<GameObject> live = objects.Where(o => o.activeInHierarchy).ToList();
            foreach (GameObject o in live)
            {
                Rigidbody2D body = o.GetComponent<Rigidbody2D>();
                if (body == null) continue;
                o.transform.position = o.transform.position + (Vector3)body.velocity * Time.deltaTime;
                body.velocity.y -= 9.81f * body.gravityScale * Time.deltaTime;
            }
            List<Collider2D> colliders = live.SelectMany(o => o.components.OfType<Collider2D>()).ToList();
            HashSet<(int, int)> overlapping = new HashSet<(int, int)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i];
                    Collider2D b = colliders[j];
                    if (a.gameObject == b.gameObject || !Overlap(a, b)) continue;
                    (int, int) pair = (Math.Min(a.id, b.id), Math.Max(a.id, b.id));
                    string message = touching.Contains(pair) ? "OnTriggerStay2D" : "OnTriggerEnter2D";
                    Send(a.gameObject, message, b);
                    Send(b.gameObject, message, a);
                    // A script that moved them apart ends the contact, as Unity's next step finds.
                    if (Overlap(a, b)) overlapping.Add(pair);
                }
            touching = overlapping;
        }

        static void Send(GameObject to, string message, Collider2D other)
        {
            foreach (MonoBehaviour s in to.components.OfType<MonoBehaviour>().ToList())
                if (Object.Alive(s) && Object.Alive(other)) Call(s, message, other);
        }

        static bool Overlap(Collider2D a, Collider2D b)
        {
            Vector2 pa = Centre(a);
            Vector2 pb = Centre(b);
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
                return Vector2.Distance(pa, pb) < ca.radius + cb.radius;
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
                return Math.Abs(pa.x - pb.x) < (ba.size.x + bb.size.x) / 2 && Math.Abs(pa.y - pb.y) < (ba.size.y + bb.size.y) / 2;
            CircleCollider2D circle = a as CircleCollider2D ?? (CircleCollider2D)b;
            BoxCollider2D box = a as BoxCollider2D ?? (BoxCollider2D)b;
            Vector2 c = Centre(circle);
            Vector2 p = Centre(box);
            Vector2 nearest = new Vector2(Math.Clamp(c.x, p.x - box.size.x / 2, p.x + box.size.x / 2),
                Math.Clamp(c.y, p.y - box.size.y / 2, p.y + box.size.y / 2));
            return Vector2.Distance(c, nearest) < circle.radius;
        }

        static Vector2 Centre(Collider2D c)
        {
            return new Vector2(c.transform.position.x + c.center.x, c.transform.position.y + c.center.y);
        }
    }
}
