// Stand-in for the Unity engine: time, screen, settings, scenes, input, picking and the log.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// Every frame counts as 0.02 seconds here, while Unity's deltaTime is the measured length
        /// of the last frame.
        /// </summary>
        public const float deltaTime = 0.02f;
    }

    public static class Screen
    {
        public const int width = 1440, height = 900;
        public static bool lockCursor, showCursor = true;

        public static Resolution currentResolution { get { return new Resolution { width = width, height = height }; } }
    }

    // kept for the run
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        internal static readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public static int GetInt(string key) { int value; ints.TryGetValue(key, out value); return value; }
        public static void SetInt(string key, int value) { ints[key] = value; }
        public static float GetFloat(string key) { float value; floats.TryGetValue(key, out value); return value; }
        public static void SetFloat(string key, float value) { floats[key] = value; }
    }

    public static class Application
    {
        // at the end of the frame
        public static void LoadLevel(string name) { EngineHost.levelToLoad = name; }

        public static void Quit() { EngineHost.QuitRequested = true; }
    }

    // answers from the state that the host sets for the frame
    public static class Input
    {
        internal static readonly HashSet<string> held = new HashSet<string>(), heldBefore = new HashSet<string>();
        internal static float mouseX, mouseY;

        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKeyUp(KeyCode key) { return GetButtonUp(key.ToString()); }
        public static bool GetButton(string name) { return held.Contains(name); }
        public static bool GetButtonDown(string name) { return held.Contains(name) && !heldBefore.Contains(name); }
        public static bool GetButtonUp(string name) { return !held.Contains(name) && heldBefore.Contains(name); }
        public static bool GetMouseButton(int button) { return GetButton("mouse" + button); }
        public static bool GetMouseButtonUp(int button) { return GetButtonUp("mouse" + button); }

        public static float GetAxis(string axis)
        {
            // Only the mouse axes move here, and any other axis gives 0 whatever is held, while
            // Unity takes axes such as Horizontal from its input settings.
            return axis == "Mouse X" ? mouseX : axis == "Mouse Y" ? mouseY : 0;
        }
    }

    public struct RaycastHit
    {
        public Transform transform { get; internal set; }
        public Collider collider { get; internal set; }
    }

    public static class Physics
    {
        // hits the object that the host says the crosshair points at
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            GameObject target = EngineHost.Aimed;
            // The ray is not used, so its direction plays no part, while Unity tests it against
            // the colliders.
            if (target == null || !target.activeInHierarchy)
                return false;
            hit.transform = target.transform;
            hit.collider = target.collider;
            return true;
        }
    }

    public static class LayerMask
    {
        internal static readonly Dictionary<string, int> layers = new Dictionary<string, int> { { "Default", 0 }, { "UI", 5 } };

        public static int NameToLayer(string layerName)
        {
            int layer;
            return layers.TryGetValue(layerName, out layer) ? layer : -1;
        }
    }

    public class Collision { }

    public class ControllerColliderHit
    {
        public Collider collider { get; internal set; }
        public Vector3 moveDirection { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.Error.WriteLine(message); }
    }
}
