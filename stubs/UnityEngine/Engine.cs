// Stand-in for the Unity engine's player loop (no Unity runs here). The host program registers
// the scenes, loads the first one and plays frames; scripts are called as Unity would call them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Pending
        {
            public MonoBehaviour Owner;
            public string Method;
            public IEnumerator Routine;
            public double Due;
            public int Frame;
        }

        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<GameObject> Roots = new List<GameObject>();
        internal static readonly List<Pending> Invokes = new List<Pending>();
        static readonly List<Pending> routines = new List<Pending>();
        internal static bool Live;
        internal static double Now;
        static int frame;
        static string pendingScene;

        /// <summary>Where the stand-ins print what a phone would show or do.</summary>
        public static TextWriter Out = Console.Out;
        public static string SceneName { get; private set; }
        public static bool QuitRequested { get; internal set; }
        /// <summary>The keys held during the next frame.</summary>
        public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();

        internal static void Print(string line)
        {
            Out.WriteLine(line);
        }

        /// <summary>Clears what lives between scenes, for a new run of the game.</summary>
        public static void Reset()
        {
            scenes.Clear();
            Roots.Clear();
            Invokes.Clear();
            routines.Clear();
            Keys.Clear();
            Live = false;
            Now = 0;
            pendingScene = null;
            QuitRequested = false;
            Time.timeScale = 1;
            Time.deltaTime = 0;
            AudioListener.volume = 1;
            RenderSettings.skybox = null;
            Social.Active = null;
            Handheld.spinning = false;
        }

        public static void RegisterScene(string name, Action build)
        {
            scenes[name] = build;
        }

        /// <summary>An object that is not in the scene: no lifecycle, and Find does not see it.</summary>
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        /// <summary>Drops the loaded scene, builds the named one and wakes its active objects.</summary>
        public static void Load(string name)
        {
            Live = false;
            foreach (GameObject root in Roots)
            {
                root.SetScene(false);
            }
            Roots.Clear();
            Invokes.Clear();
            routines.Clear();
            SceneName = name;
            scenes[name]();
            Live = true;
            foreach (GameObject root in Roots.ToArray())
            {
                if (root.activeSelf && root.inScene)
                {
                    Activate(root);
                }
            }
        }

        internal static void RequestLoad(string name)
        {
            pendingScene = name;
        }

        /// <summary>Awake and OnEnable for the scripts of an object that has just become active.</summary>
        internal static void Activate(GameObject go)
        {
            foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>())
            {
                if (m.gameObject.activeInHierarchy && m.gameObject.inScene)
                {
                    Wake(m);
                }
            }
        }

        internal static void Wake(MonoBehaviour m)
        {
            if (!m.awoken)
            {
                m.awoken = true;
                m.Call("Awake");
            }
            if (m.enabled && m.gameObject.activeInHierarchy)
            {
                m.Call("OnEnable");
            }
        }

        /// <summary>Every active object of the loaded scene, depth first.</summary>
        public static List<GameObject> ActiveObjects()
        {
            var all = new List<GameObject>();
            foreach (GameObject root in Roots.ToArray())
            {
                foreach (Transform t in root.GetComponentsInChildren<Transform>())
                {
                    all.Add(t.gameObject);
                }
            }
            return all;
        }

        /// <summary>One frame of the given unscaled length: Start, Update, due invokes and
        /// coroutines, then a requested scene load.</summary>
        public static void Frame(float unscaledSeconds)
        {
            frame++;
            Time.deltaTime = unscaledSeconds * Time.timeScale;
            Now += Time.deltaTime;
            var scripts = new List<MonoBehaviour>();
            foreach (GameObject go in ActiveObjects())
            {
                foreach (Component c in go.components)
                {
                    if (c is MonoBehaviour m)
                    {
                        scripts.Add(m);
                    }
                }
            }
            foreach (MonoBehaviour m in scripts)
            {
                if (!m.started && m.Running)
                {
                    m.started = true;
                    m.Call("Start");
                }
            }
            foreach (MonoBehaviour m in scripts)
            {
                if (m.started && m.Running)
                {
                    m.Call("Update");
                }
            }
            List<Pending> due = Invokes.FindAll(p => p.Due <= Now + 1e-4);
            due.Sort((a, b) => a.Due.CompareTo(b.Due));
            foreach (Pending p in due)
            {
                if (Invokes.Remove(p) && p.Owner.gameObject.inScene)
                {
                    p.Owner.Call(p.Method);
                }
            }
            foreach (Pending p in routines.ToArray())
            {
                if (p.Frame < frame && p.Due <= Now + 1e-4)
                {
                    routines.Remove(p);
                    if (p.Owner.gameObject.inScene)
                    {
                        Step(p);
                    }
                }
            }
            Keys.Clear();
            if (pendingScene != null)
            {
                string name = pendingScene;
                pendingScene = null;
                Load(name);
            }
        }

        internal static void Step(Pending p)
        {
            if (p.Routine.MoveNext())
            {
                var wait = p.Routine.Current as WaitForSeconds;
                p.Due = Now + (wait != null ? wait.seconds : 0);
                p.Frame = frame;
                routines.Add(p);
            }
        }
    }
}
