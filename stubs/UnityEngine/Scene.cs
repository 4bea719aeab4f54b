// A plain stand-in for the Unity engine (not here): scene switching, the navigation agent and UnityAction.
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single }

    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    /// <summary>LoadScene takes effect at the end of the frame: every object goes, then sceneLoaded lets the host build the scene.</summary>
    public static class SceneManager
    {
        static Scene active;
        static int? pending;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) { pending = sceneBuildIndex; }

        internal static void Apply()
        {
            if (pending == null) return;
            foreach (GameObject g in Engine.objects.ToArray()) g.Remove();
            active = new Scene { buildIndex = pending.Value };
            pending = null;
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Clear()
        {
            active = default;
            pending = null;
            sceneLoaded = null;
        }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;
        public bool SetDestination(Vector3 target) { destination = target; return true; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
}
