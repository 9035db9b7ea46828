// Stand-in for the Unity engine: the host-facing part. It runs the frames, sets the input, builds the scenes
// that the host registers and keeps what was drawn. It knows nothing of the game.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class EngineHost
    {
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static readonly List<Object> toDestroy = new List<Object>();
        internal static string levelToLoad;

        public static string Scene { get; private set; }
        public static bool QuitRequested { get; internal set; }
        public static GameObject Aimed { get; set; }
        public static readonly List<GUIControl> Drawn = new List<GUIControl>();
        public static readonly List<Exception> Errors = new List<Exception>();

        public static IEnumerable<GameObject> Objects { get { return GameObject.all; } }

        public static IEnumerable<Component> Components(GameObject obj) { return obj.components; }

        public static void AddScene(string name, Action build) { scenes[name] = build; }

        public static void NameLayer(string name, int layer) { LayerMask.layers[name] = layer; }

        // every object not given to DontDestroyOnLoad goes, then the scene is built
        public static void Load(string name)
        {
            foreach (GameObject root in GameObject.all.Where(g => g.transform.parent == null && !g.keep).ToList())
                Remove(root);
            Aimed = null;
            Scene = name;
            scenes[name]();
        }

        // an empty world, as the program starts
        public static void Reset()
        {
            foreach (GameObject g in GameObject.all.ToList())
                Remove(g);
            PlayerPrefs.ints.Clear();
            PlayerPrefs.floats.Clear();
            Input.held.Clear();
            Input.heldBefore.Clear();
            Errors.Clear();
            QuitRequested = false;
            levelToLoad = null;
        }

        // PlayerPrefs kept between runs, as Unity keeps them: a line per key, "int CurrDay 1" or "float Sensitivity 5"
        public static void LoadPrefs(string path)
        {
            if (!File.Exists(path))
                return;
            foreach (string[] words in File.ReadAllLines(path).Select(l => l.Split(' ')).Where(w => w.Length == 3))
                if (words[0] == "int")
                    PlayerPrefs.ints[words[1]] = int.Parse(words[2], CultureInfo.InvariantCulture);
                else
                    PlayerPrefs.floats[words[1]] = float.Parse(words[2], CultureInfo.InvariantCulture);
        }

        public static void SavePrefs(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllLines(path, PlayerPrefs.ints.Select(p => "int " + p.Key + " " + p.Value.ToString(CultureInfo.InvariantCulture))
                .Concat(PlayerPrefs.floats.Select(p => "float " + p.Key + " " + p.Value.ToString("R", CultureInfo.InvariantCulture))));
        }

        public static void Hold(string button, bool down)
        {
            if (down)
                Input.held.Add(button);
            else
                Input.held.Remove(button);
        }

        // from the bottom left of the screen, as Input.mousePosition
        public static void MouseAt(float x, float y) { Input.mousePosition = new Vector3(x, y, 0); }

        public static void MoveMouse(float dx, float dy)
        {
            Input.mouseX = dx;
            Input.mouseY = dy;
        }

        // a character controller walking into a collider
        public static void Contact(GameObject mover, Collider other, Vector3 direction)
        {
            ControllerColliderHit hit = new ControllerColliderHit { collider = other, moveDirection = direction };
            foreach (MonoBehaviour behaviour in mover.components.OfType<MonoBehaviour>().ToList())
                behaviour.Send("OnControllerColliderHit", hit);
            foreach (MonoBehaviour behaviour in other.gameObject.components.OfType<MonoBehaviour>().ToList())
                behaviour.Send("OnCollisionEnter", new Collision());
        }

        // Start once, then Update, then OnGUI for the enabled behaviours of active objects
        public static void Frame()
        {
            List<MonoBehaviour> behaviours = GameObject.all.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in behaviours)
                if (!behaviour.started && Live(behaviour))
                {
                    behaviour.started = true;
                    behaviour.Send("Start");
                }
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.started && Live(behaviour))
                    behaviour.Send("Update");
            Drawn.Clear();
            GUI.clickUsed = false;
            // OnGUI runs once per frame here, while Unity calls it several times a frame, for
            // layout, for repaint and for each input event.
            foreach (MonoBehaviour behaviour in behaviours)
                if (behaviour.started && Live(behaviour))
                    behaviour.Send("OnGUI");

            foreach (Object obj in toDestroy.ToList())
                Remove((GameObject)obj);
            toDestroy.Clear();
            Input.heldBefore.Clear();
            Input.heldBefore.UnionWith(Input.held);
            MoveMouse(0, 0);
            if (levelToLoad != null)
            {
                string name = levelToLoad;
                levelToLoad = null;
                Load(name);
            }
        }

        static bool Live(MonoBehaviour behaviour)
        {
            return behaviour.enabled && behaviour.gameObject.activeInHierarchy;
        }

        static void Remove(GameObject obj)
        {
            foreach (Transform child in obj.transform.children.ToList())
                Remove(child.gameObject);
            obj.transform.parent = null;
            obj.destroyed = true;
            GameObject.all.Remove(obj);
        }
    }
}
