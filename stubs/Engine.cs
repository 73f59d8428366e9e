// Stand-in for the Unity engine (not the engine): the player loop that a Unity player runs.
// The start registers the scene and prefab builders and drives the frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        public static readonly Dictionary<string, Func<GameObject>> prefabBuilders = new Dictionary<string, Func<GameObject>>();
        public static int activeScene = -1;
        public static int pendingScene = -1;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static readonly List<KeyValuePair<float, Action>> invokes = new List<KeyValuePair<float, Action>>();
        internal static bool prefabMode;
        internal static int building;

        // Calls a script's message (private as a rule) by name, as the engine does; an exception
        // is printed and the frame goes on.
        public static void Call(MonoBehaviour b, string method, params object[] args)
        {
            if (!b)
                return;
            var types = Array.ConvertAll(args, a => a.GetType());
            MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, types, null);
            if (m == null)
                return;
            try
            {
                m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + b.GetType().Name + "." + method);
            }
        }

        // Awake and OnEnable on every behaviour that is active and has not woken yet.
        internal static void Wake()
        {
            if (building > 0)
                return;
            foreach (GameObject go in objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (MonoBehaviour b in go.GetComponents<MonoBehaviour>())
                        if (!b.awoken)
                            b.Enable();
        }

        // Every object not kept by DontDestroyOnLoad goes; the scene's builder makes the new one.
        static void LoadScene(int index)
        {
            pendingScene = -1;
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent == null && !go.keptOnLoad)
                    Object.Destroy(go);
            activeScene = index;
            building++;
            scenes[index]();
            building--;
            Wake();
        }

        public static void Frame()
        {
            if (pendingScene >= 0)
                LoadScene(pendingScene);
            Wake();
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                if (!b.started)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
                if (b && b.gameObject.activeInHierarchy)
                    Call(b, "Update");
            invokes.Sort((a, b) => a.Key.CompareTo(b.Key));
            while (invokes.Count > 0 && invokes[0].Key <= Time.time)
            {
                Action due = invokes[0].Value;
                invokes.RemoveAt(0);
                due();
            }
            Physics.Step();
            Input.keys.Clear();
            Time.time += Time.deltaTime;
        }
    }
}
