// Stand-in for the Unity engine, not Unity's code: no rendering, physics or
// sound here; these parts keep what the game sets and do the plain work.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Screen
    {
        public static int width => 1280;
        public static int height => 720;
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    // kept in memory for the run
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> _prefs = new Dictionary<string, object>();
        public static int GetInt(string f_key) => _prefs.TryGetValue(f_key, out object v) ? (int)v : 0;
        public static string GetString(string f_key) => _prefs.TryGetValue(f_key, out object v) ? (string)v : "";
        public static void SetInt(string f_key, int f_value) => _prefs[f_key] = f_value;
        public static void SetString(string f_key, string f_value) => _prefs[f_key] = f_value;
        public static void DeleteAll() => _prefs.Clear();
    }

    public class Sprite : Object { }

    public class AudioSource : Behaviour
    {
        public int play_count;//the stand-in's own: how often it played
        public void Play() => play_count++;
    }

    // no animation here
    public class Animator : Behaviour
    {
        public void SetBool(string f_name, bool f_value) { }
    }

    // no physics: forces move nothing
    public class Rigidbody : Component
    {
        public bool isKinematic;
        public void AddForce(Vector3 f_force) { }
    }

    public class Camera : Behaviour
    {
        // seen from above, the world's origin at the screen's centre
        public Vector3 WorldToScreenPoint(Vector3 f_p) => new Vector3(Screen.width / 2f + f_p.x * 50, Screen.height / 2f + f_p.z * 50, f_p.y);
    }

    // no colliders here
    public static class Physics
    {
        public static bool Raycast(Vector3 f_origin, Vector3 f_direction, float f_distance, int f_layer_mask) => false;
    }

    public static class LayerMask
    {
        public static int GetMask(params string[] f_names) => 0;//no layers here
    }
}

namespace UnityEngine.AI
{
    // no nav mesh: the agent walks straight at its destination, facing that way
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public float speed;

        internal void move()
        {
            Vector3 to = destination - transform.position;
            if (speed <= 0 || to.magnitude < 1e-4f)
                return;
            transform.rotation = Quaternion.LookRotation(to);
            transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : MonoBehaviour
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            readonly List<System.Action> _calls = new List<System.Action>();
            public void AddListener(System.Action f_call) => _calls.Add(f_call);
            public void Invoke() { foreach (System.Action a in _calls.ToArray()) a(); }
        }
    }

    public class Text : MonoBehaviour
    {
        public string text = "";
        public Color color = new Color(1, 1, 1, 1);
    }

    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public float fillAmount = 1;
        public Color color = new Color(1, 1, 1, 1);
    }
}
