// Stand-in for the Unity engine, which cannot be had here: scene objects, their components,
// the camera, 2D hit tests, sprites and sound.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
    }

    /// <summary>
    /// Joins the loaded scene when it is made; the next level load ends it.
    /// </summary>
    public class GameObject : Object
    {
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            Engine.objects.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            Attach(component);
            MonoBehaviour behaviour = component as MonoBehaviour;
            if (behaviour != null)
                Engine.behaviours.Add(behaviour);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                    return (T)component;
            }
            return null;
        }

        /// <summary>
        /// The first active object of the loaded scene with that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject item in Engine.objects)
            {
                if (item.name == name && item.activeInHierarchy)
                    return item;
            }
            return null;
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        /// <summary>
        /// Unity 4's shortcut to the object's AudioSource.
        /// </summary>
        public AudioSource audio
        {
            get { return GetComponent<AudioSource>(); }
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public enum Space
    {
        World = 0
    }

    /// <summary>
    /// Position relative to the parent, which carries its children when it moves; no rotation.
    /// </summary>
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);

        public Vector3 position
        {
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        public void Translate(Vector3 translation, Space relativeTo)
        {
            position = position + translation;
        }
    }

    /// <summary>
    /// Its Start, Update and OnGUI, private or not, are found by name and called by the player loop.
    /// </summary>
    public class MonoBehaviour : Component
    {
        internal bool started;

        /// <summary>
        /// Runs the routine at once up to its first yield; the player loop resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartRoutine(this, routine);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>
    /// Resumes on the next frame.
    /// </summary>
    public class WaitForEndOfFrame
    {
    }

    /// <summary>
    /// Orthographic, looking along +z from its object's position, or from (0, 0, -10) when it has none.
    /// </summary>
    public class Camera : Component
    {
        public float orthographicSize = 5;
        public float nearClipPlane = 0.3f;

        /// <summary>
        /// The camera of the loaded scene.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject item in Engine.objects)
                {
                    Camera camera = item.GetComponent<Camera>();
                    if (camera != null && item.activeInHierarchy)
                        return camera;
                }
                return null;
            }
        }

        private Vector3 eye
        {
            get { return gameObject == null ? new Vector3(0, 0, -10) : transform.position; }
        }

        private float halfWidth
        {
            get { return orthographicSize * Screen.width / Screen.height; }
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            Vector3 origin = eye;
            return new Vector3(origin.x + (2 * position.x - 1) * halfWidth, origin.y + (2 * position.y - 1) * orthographicSize, origin.z + position.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return ViewportToWorldPoint(new Vector3(position.x / Screen.width, position.y / Screen.height, position.z));
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 origin = eye;
            return new Vector3(((position.x - origin.x) / halfWidth + 1) / 2 * Screen.width, ((position.y - origin.y) / orthographicSize + 1) / 2 * Screen.height, position.z - origin.z);
        }
    }

    public struct RaycastHit2D
    {
        public Collider2D collider;
    }

    public class Collider2D : Component
    {
    }

    /// <summary>
    /// A box of size, scaled by the object's scale, centred on its position.
    /// </summary>
    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);

        internal bool Contains(Vector2 point)
        {
            Vector3 centre = transform.position;
            Vector3 scale = transform.localScale;
            return Math.Abs(point.x - centre.x) < size.x * Math.Abs(scale.x) / 2 && Math.Abs(point.y - centre.y) < size.y * Math.Abs(scale.y) / 2;
        }
    }

    public static class Physics2D
    {
        /// <summary>
        /// Only a ray of no length is cast here: it hits the collider of the last active object
        /// made under the point.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction)
        {
            RaycastHit2D hit = new RaycastHit2D();
            foreach (GameObject item in Engine.objects)
            {
                BoxCollider2D box = item.GetComponent<BoxCollider2D>();
                if (box != null && item.activeInHierarchy && box.Contains(origin))
                    hit.collider = box;
            }
            return hit;
        }
    }

    /// <summary>
    /// A placeholder clip: a name and a length in seconds.
    /// </summary>
    public class AudioClip : Object
    {
        public AudioClip(string name, float length)
        {
            this.name = name;
            this.length = length;
        }

        public float length { get; private set; }
    }

    /// <summary>
    /// Play prints the clip's name; the clip then plays for its length of engine time.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        private float playingUntil = -1;

        public bool isPlaying
        {
            get { return Time.time < playingUntil; }
        }

        public void Play()
        {
            if (clip == null)
                return;
            playingUntil = Time.time + clip.length;
            Debug.Log("play: " + clip.name);
        }
    }

    /// <summary>
    /// A blank placeholder with a name.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
    }

    public class Font : Object
    {
    }
}
