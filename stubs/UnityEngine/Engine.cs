// Stand-in for the Unity engine, which cannot be had here: the player loop, level loading, input,
// time, the application calls and the screen listing, for the host's part and the game's scripts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// What the host's part calls: it registers a builder for each scene, runs frames, taps objects,
    /// presses keys and lists the screen.
    /// </summary>
    public static class Engine
    {
        public static readonly Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
        public static readonly List<DrawnLabel> Labels = new List<DrawnLabel>();
        public static bool Stopped;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        private static readonly List<Routine> routines = new List<Routine>();
        internal static string pendingLevel;
        private static int frame;
        private static readonly Vector3 offScreen = new Vector3(-100000, -100000, 0);

        private class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int dueFrame;
            public float dueTime;
        }

        /// <summary>
        /// One frame: Start for new behaviours, Update, due coroutines, OnGUI, then a level load
        /// asked for during the frame.
        /// </summary>
        public static void Frame()
        {
            frame++;
            Time.time += Time.deltaTime;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                    Call(behaviour, "Update");
            }
            foreach (Routine routine in routines.ToArray())
            {
                if (routines.Contains(routine) && routine.dueFrame <= frame && routine.dueTime <= Time.time)
                    Step(routine);
            }
            Labels.Clear();
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (behaviour.started && behaviour.gameObject.activeInHierarchy)
                {
                    GUI.matrix = Matrix4x4.identity;
                    Call(behaviour, "OnGUI");
                }
            }
            if (pendingLevel != null)
                Load();
            Input.mouseUp = false;
            Input.keyDown = null;
        }

        /// <summary>
        /// Runs frames until that much engine time has passed or the game quits.
        /// </summary>
        public static void Run(float seconds)
        {
            for (int frames = (int)Math.Round(seconds / Time.deltaTime); frames > 0 && !Stopped; frames--)
                Frame();
        }

        /// <summary>
        /// Puts the pointer on the object's screen point.
        /// </summary>
        public static void Point(GameObject target)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(target.transform.position);
        }

        /// <summary>
        /// The left button is released over the object for one frame, then the pointer leaves the screen.
        /// </summary>
        public static void Tap(GameObject target)
        {
            Point(target);
            Input.mouseUp = true;
            Frame();
            Input.mousePosition = offScreen;
        }

        public static void PressKey(KeyCode key)
        {
            Input.keyDown = key;
            Frame();
        }

        /// <summary>
        /// Active objects with a sprite, at a non-zero scale, inside the main camera's view.
        /// </summary>
        public static IEnumerable<GameObject> Visible()
        {
            Camera camera = Camera.main;
            foreach (GameObject item in objects.ToArray())
            {
                Vector3 scale = item.transform.localScale;
                Vector3 point = camera.WorldToScreenPoint(item.transform.position);
                if (item.activeInHierarchy && item.GetComponent<SpriteRenderer>() != null && scale.x != 0 && scale.y != 0
                    && point.x >= 0 && point.x <= Screen.width && point.y >= 0 && point.y <= Screen.height)
                    yield return item;
            }
        }

        public static string Listing()
        {
            StringBuilder text = new StringBuilder("scene: " + Application.loadedLevelName + "\n");
            foreach (GameObject item in Visible())
            {
                Sprite sprite = item.GetComponent<SpriteRenderer>().sprite;
                string shows = sprite == null || sprite.name == item.name ? string.Empty : " showing " + sprite.name;
                text.AppendFormat("  object {0}{1} at ({2:0.##}, {3:0.##})\n", item.name, shows, item.transform.position.x, item.transform.position.y);
            }
            foreach (string label in Labels.Select(label => label.text).Distinct())
                text.AppendFormat("  label \"{0}\"\n", label);
            foreach (GameObject item in objects.Where(item => item.activeInHierarchy && item.GetComponent<UI.Text>() != null))
                text.AppendFormat("  text \"{0}\"\n", item.GetComponent<UI.Text>().text);
            return text.ToString();
        }

        /// <summary>
        /// Empties the scene and the engine's own state, as a fresh start of the player does.
        /// </summary>
        public static void Reset()
        {
            ClearScene();
            Labels.Clear();
            pendingLevel = null;
            Stopped = false;
            Time.time = 0;
            Input.mousePosition = offScreen;
            Input.mouseUp = false;
            Input.keyDown = null;
            Screen.width = 1280;
            Screen.height = 800;
            PlayerPrefs.values.Clear();
            Application.loadedLevelName = string.Empty;
        }

        internal static void StartRoutine(MonoBehaviour owner, IEnumerator body)
        {
            Step(new Routine { owner = owner, body = body });
        }

        private static void Step(Routine routine)
        {
            routines.Remove(routine);
            try
            {
                if (!routine.body.MoveNext())
                    return;
            }
            catch (Exception e)
            {
                Report(e, routine.owner, "coroutine");
                return;
            }
            WaitForSeconds wait = routine.body.Current as WaitForSeconds;
            routine.dueFrame = frame + 1;
            routine.dueTime = wait == null ? 0 : Time.time + wait.seconds;
            routines.Add(routine);
        }

        private static void Call(MonoBehaviour behaviour, string name)
        {
            MethodInfo method = behaviour.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
                return;
            try
            {
                method.Invoke(behaviour, null);
            }
            catch (TargetInvocationException e)
            {
                Report(e.InnerException, behaviour, name);
            }
        }

        private static void Report(Exception e, MonoBehaviour behaviour, string where)
        {
            Debug.Log(e.GetType().Name + ": " + e.Message + " (" + behaviour.GetType().Name + "." + where + ")");
        }

        /// <summary>
        /// Ends the loaded scene's objects, their behaviours and their coroutines.
        /// </summary>
        private static void ClearScene()
        {
            objects.Clear();
            behaviours.Clear();
            routines.Clear();
        }

        private static void Load()
        {
            string name = pendingLevel;
            pendingLevel = null;
            Action build;
            if (!Scenes.TryGetValue(name, out build))
            {
                Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
                return;
            }
            ClearScene();
            Application.loadedLevelName = name;
            Debug.Log("scene: " + name);
            build();
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            // In this stub this is fixed at one sixtieth of a second, unlike Unity, where it is
            // the measured length of the last frame. Run divides by it, so waiting 1 second runs
            // 60 frames.
            get { return 1f / 60; }
        }

        public static float time { get; internal set; }
    }

    public enum KeyCode
    {
        Escape = 27
    }

    public enum TouchPhase
    {
        Began = 0,
        Ended = 3
    }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// <summary>
    /// A mouse alone: no touches.
    /// </summary>
    public static class Input
    {
        internal static bool mouseUp;
        internal static KeyCode? keyDown;

        public static Vector3 mousePosition { get; internal set; }

        public static int touchCount
        {
            // This is always 0 in this stub, unlike Unity, which counts the fingers on a touch
            // screen.
            get { return 0; }
        }

        public static Touch GetTouch(int index)
        {
            throw new ArgumentException("Index out of bounds.");
        }

        public static bool GetMouseButtonUp(int button)
        {
            // Only the left button (0) can report a release in this stub; Unity also reports
            // buttons 1 and 2.
            return button == 0 && mouseUp;
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keyDown == key;
        }
    }

    public static class Screen
    {
        /// <summary>
        /// These can be set here, unlike Unity, where Screen.width and Screen.height are read-only.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 800;
    }

    public static class Application
    {
        public static string loadedLevelName { get; internal set; } = string.Empty;

        /// <summary>
        /// The load happens at the end of the frame.
        /// </summary>
        public static void LoadLevel(string name)
        {
            Engine.pendingLevel = name;
        }

        public static void Quit()
        {
            Debug.Log("quit");
            Engine.Stopped = true;
        }

        public static void OpenURL(string url)
        {
            // This stub only logs the address, unlike Unity, which opens it in the browser.
            Debug.Log("open url: " + url);
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public static string GetString(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : string.Empty;
        }

        public static void SetString(string key, string value)
        {
            values[key] = value;
        }
    }
}
