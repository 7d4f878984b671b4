// Stand-in for the Unity engine, not Unity's code: the frame loop and the
// scenes, which the host drives in Unity's place.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    // the stand-in's own: what Unity's player loop does
    public static class engine
    {
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();//the host's builder of each scene
        internal static readonly List<GameObject> _objects = new List<GameObject>();
        internal static readonly List<GameObject> _destroy = new List<GameObject>();
        internal static AsyncOperation _loading;
        internal static string _load_name;
        internal static int _load_frame;

        public static IReadOnlyList<GameObject> objects => _objects;//all of the scene, active or not

        // one frame: Start of the newly active, Update, nav agents, coroutines, then what was destroyed goes
        public static void frame(float f_dt)
        {
            Time.deltaTime = f_dt;
            Time._time += f_dt;
            Time._frame++;
            var list = new List<Component>();
            foreach (GameObject g in _objects.ToArray())
                if (g.activeInHierarchy)
                    list.AddRange(g._components);
            foreach (Component c in list)
                if (c is MonoBehaviour b && !b._started && alive(b))
                {
                    b._started = true;
                    b.call("Start");
                }
            foreach (Component c in list)
                if (c is MonoBehaviour b && b._started && alive(b))
                    b.call("Update");
            foreach (Component c in list)
                if (c is AI.NavMeshAgent a && alive(a))
                    a.move();
            foreach (Component c in list)
                if (c is MonoBehaviour b && alive(b))
                    b.resume();
            foreach (GameObject g in _destroy.ToArray())
                kill(g);
            _destroy.Clear();
            if (_loading != null && _load_frame < Time._frame)
            {
                if (_loading.allowSceneActivation)
                    load();
                else
                    _loading.progress = 0.9f;//loaded, waiting to be let in
            }
        }

        static bool alive(Component f_c) => f_c != null && f_c.gameObject.activeInHierarchy;

        // the object and its components now count as null
        static void mark(GameObject f_g)
        {
            f_g._destroyed = true;
            foreach (Component c in f_g._components)
                c._destroyed = true;
        }

        static void kill(GameObject f_g)
        {
            mark(f_g);
            _objects.Remove(f_g);
            foreach (Transform t in f_g.transform._children.ToArray())
                kill(t.gameObject);
            f_g.transform.SetParent(null);
        }

        // the scene's objects go, statics stay, and the host's builder makes the new scene
        static void load()
        {
            foreach (GameObject g in _objects)
                mark(g);
            _objects.Clear();
            AsyncOperation a = _loading;
            _loading = null;
            Application.loadedLevelName = _load_name;
            scenes[_load_name]();
            a.progress = 1;
            a.isDone = true;
        }
    }

    public static class Application
    {
        public static string loadedLevelName;

        // the load finishes at the end of a following frame in which its activation is allowed
        public static AsyncOperation LoadLevelAsync(string f_name)
        {
            engine._loading = new AsyncOperation();
            engine._load_name = f_name;
            engine._load_frame = Time._frame;
            return engine._loading;
        }
    }

    public class AsyncOperation
    {
        public bool isDone;
        public float progress;
        public bool allowSceneActivation = true;
    }

    public static class Time
    {
        public static float deltaTime;
        internal static double _time;
        internal static int _frame;
    }

    public class WaitForSeconds
    {
        internal readonly float _seconds;
        public WaitForSeconds(float f_seconds) { _seconds = f_seconds; }
    }
}
