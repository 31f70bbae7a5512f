// A plain stand-in for Unity's engine (UnityEngine), which cannot be had here and is not rebuilt.
// It holds only the members that Menu.cs, proverkaGRUZ.cs, the host example and the tests call.
// The host example (example/MenuHost) does what Unity does: it builds the scene, sets the mouse
// and advances the frame through the internal members, and calls Start, Update and OnGUI.
// Sound, drawing and quitting print one line each to standard output.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static void Destroy(Object obj)
        {
            // Destroy here only drops a GameObject at once from the list that Raycast searches,
            // and leaves any other Object as it was; Unity instead destroys the object with its
            // components after the current frame's Update loop.
            if (obj is GameObject gameObject)
                GameObject.all.Remove(gameObject);
        }
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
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
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
                if (component is T found)
                    return found;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Transform parent;
    }

    public class MonoBehaviour : Component { }

    public class Renderer : Component
    {
        public bool enabled = true;
    }

    public class Collider : Component { }

    public class AudioClip : Object { }

    public class GUISkin : Object { }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public struct Ray
    {
        public Vector3 origin;
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    public class Camera : Component
    {
        public static Camera main { get; private set; }

        public Camera()
        {
            // Camera.main here is simply the last Camera constructed, unlike Unity, which gives
            // the first enabled camera tagged MainCamera.
            main = this;
        }

        // The screen and the scene share one plane here: the ray starts at the screen point.
        public Ray ScreenPointToRay(Vector3 position)
        {
            return new Ray { origin = position };
        }
    }

    public static class Physics
    {
        // Hits the Collider of the first object, active in the hierarchy, that lies under the
        // ray's point. A disabled Renderer does not stop a hit.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            hitInfo = new RaycastHit();
            foreach (var gameObject in GameObject.all)
            {
                var collider = gameObject.GetComponent<Collider>();
                var position = gameObject.transform.position;
                if (collider != null && gameObject.activeInHierarchy && position.x == ray.origin.x && position.y == ray.origin.y)
                {
                    hitInfo.collider = collider;
                    return true;
                }
            }
            return false;
        }
    }

    public static class Input
    {
        internal static int buttonUp = -1;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetMouseButtonUp(int button)
        {
            return button == buttonUp;
        }
    }

    public static class Time
    {
        public static int frameCount { get; internal set; }
    }

    // Kept in a plain text file, one key=value a line, read and written on every call.
    public static class PlayerPrefs
    {
        internal static readonly string path = Path.GetFullPath("PlayerPrefs.txt");

        static Dictionary<string, int> Load()
        {
            var values = new Dictionary<string, int>();
            if (File.Exists(path))
            {
                foreach (var line in File.ReadAllLines(path))
                {
                    int at = line.IndexOf('=');
                    if (at > 0)
                        values[line.Substring(0, at)] = int.Parse(line.Substring(at + 1));
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            Load().TryGetValue(key, out int value);
            return value;
        }

        public static void SetInt(string key, int value)
        {
            var values = Load();
            values[key] = value;
            var lines = new List<string>();
            foreach (var pair in values)
                lines.Add(pair.Key + "=" + pair.Value);
            File.WriteAllLines(path, lines);
        }

        public static void DeleteAll()
        {
            File.Delete(path);
        }
    }

    public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

    public static class QualitySettings
    {
        public static QualityLevel currentLevel;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        /// <summary>
        /// The screen size is fixed at 800 by 600 in this stub, unlike Unity, where Screen.width
        /// and Screen.height give the current window or display size in pixels.
        /// </summary>
        public static int width { get { return 800; } }
        public static int height { get { return 600; } }
        public static int sleepTimeout;
    }

    public static class GUI
    {
        public static GUISkin skin;

        public static void Box(Rect position, string text, string style)
        {
            Console.WriteLine("GUI.Box " + position.width + "x" + position.height + " skin " + skin.name + " style " + style);
        }
    }

    public class AudioSource : Component
    {
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            Console.WriteLine("AudioSource.PlayClipAtPoint " + clip.name);
        }
    }

    public static class Application
    {
        public static event Action quitting;

        public static void Quit()
        {
            Console.WriteLine("Application.Quit");
            quitting?.Invoke();
        }
    }
}
