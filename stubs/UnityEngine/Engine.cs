// A plain stand-in for the Unity engine (not here): the frame loop (not Unity API, for the host),
// Time, Input, Random, Debug, Application, coroutines and attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>The host's frame loop: what Unity's player does each frame.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<(Object target, float time)> destroys = new List<(Object, float)>();
        internal static readonly List<(MonoBehaviour owner, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static double clock;

        /// <summary>Runs one frame of dt seconds: Start, Update, coroutines, Invoke, then Destroy and scene loads.</summary>
        public static void Step(double dt = 0.02)
        {
            Time.deltaTime = (float)dt;
            clock += dt;
            Time.time = Time.fixedTime = (float)clock;
            List<MonoBehaviour> live = Running().ToList();
            foreach (MonoBehaviour m in live.Where(m => !m.started))
            {
                m.started = true;
                m.Call("Start");
            }
            foreach (MonoBehaviour m in live) if (Runs(m)) m.Call("Update");
            foreach (Coroutine co in coroutines.Where(c => c.resumeAt <= Time.time).ToList())
            {
                coroutines.Remove(co);
                if (Runs(co.owner)) co.Advance();
            }
            foreach (var call in invokes.Where(i => i.time <= Time.time).ToList())
            {
                invokes.Remove(call);
                if (call.owner != null) call.owner.Call(call.method);
            }
            foreach (var d in destroys.Where(d => d.time <= Time.time).ToList())
            {
                destroys.Remove(d);
                if (d.target != null) d.target.Remove();
            }
            SceneManager.Apply();
            Input.EndFrame();
        }

        /// <summary>Runs frames of dt seconds until the given seconds of game time have passed.</summary>
        public static void Run(double seconds, double dt = 0.02)
        {
            for (double end = clock + seconds - dt / 2; clock < end;) Step(dt);
        }

        /// <summary>Clears every object, Time, Input and the scene between runs.</summary>
        public static void Reset()
        {
            foreach (GameObject g in objects.ToList()) g.Remove();
            destroys.Clear();
            invokes.Clear();
            coroutines.Clear();
            clock = Time.time = Time.fixedTime = Time.deltaTime = 0;
            Input.Clear();
            SceneManager.Clear();
            Application.persistentDataPath = Directory.GetCurrentDirectory();
        }

        static IEnumerable<MonoBehaviour> Running() =>
            objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>().Where(m => m.enabled);

        static bool Runs(MonoBehaviour m) => m.started && m != null && m.enabled && m.gameObject.activeInHierarchy;
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;

        internal void Advance()
        {
            if (!routine.MoveNext()) return;
            resumeAt = routine.Current is WaitForSeconds w ? Time.time + w.seconds : Time.time;
            Engine.coroutines.Add(this);
        }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static float fixedTime { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float fixedDeltaTime => 0.02f;
    }

    public enum KeyCode
    {
        None, Space, UpArrow, DownArrow, LeftArrow, RightArrow, Alpha1, Alpha2,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z
    }

    /// <summary>Input read by the scripts; Press, Release, SetAxis and mousePosition are the host's feed.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
        static readonly bool[] mouse = new bool[3], mouseDown = new bool[3];
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static Vector3 mousePosition;

        static KeyCode Code(string name) => name switch
        {
            "up" => KeyCode.UpArrow,
            "down" => KeyCode.DownArrow,
            "space" => KeyCode.Space,
            "1" => KeyCode.Alpha1,
            "2" => KeyCode.Alpha2,
            _ => Enum.Parse<KeyCode>(name, true),
        };

        public static void Press(KeyCode key) { if (held.Add(key)) down.Add(key); }
        public static void Release(KeyCode key) { if (held.Remove(key)) up.Add(key); }
        public static void PressMouse(int button) { if (!mouse[button]) mouseDown[button] = true; mouse[button] = true; }
        public static void ReleaseMouse(int button) { mouse[button] = false; }
        public static void SetAxis(string axisName, float value) { axes[axisName] = value; }

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKey(string name) => GetKey(Code(name));
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
        public static bool GetKeyDown(string name) => GetKeyDown(Code(name));
        public static bool GetKeyUp(string name) => up.Contains(Code(name));
        public static bool GetMouseButtonDown(int button) => mouseDown[button];
        public static bool GetButtonDown(string buttonName) => buttonName == "Fire1" && mouseDown[0];
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float v) ? v : 0;

        internal static void EndFrame()
        {
            down.Clear();
            up.Clear();
            Array.Clear(mouseDown);
        }

        internal static void Clear()
        {
            EndFrame();
            held.Clear();
            Array.Clear(mouse);
            axes.Clear();
            mousePosition = Vector3.zero;
        }
    }

    public static class Random
    {
        static System.Random rng = new System.Random();
        public static void InitState(int seed) { rng = new System.Random(seed); }
        public static int Range(int min, int max) => max > min ? rng.Next(min, max) : min;
        public static float Range(float min, float max) => min + (float)rng.NextDouble() * (max - min);
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application
    {
        /// <summary>A folder that exists; the host may point it elsewhere.</summary>
        public static string persistentDataPath = Directory.GetCurrentDirectory();
        public static event Action quitting;
        public static void Quit() { quitting?.Invoke(); }
    }

    public class PropertyAttribute : Attribute { }
}
