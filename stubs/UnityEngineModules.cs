// A plain stand-in for the Unity engine, not Unity itself: the UI, scene, audio mixer and event
// system types the game's scripts use.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene activeScene;

        /// <summary>Removes the objects of the scene before, but those kept with DontDestroyOnLoad, and makes the name the active scene.</summary>
        public static void LoadScene(string sceneName)
        {
            foreach (var root in Engine.objects.Where(o => o.transform.parent == null && !o.kept).ToList())
            {
                Object.Destroy(root);
            }
            activeScene = new Scene { name = sceneName };
        }

        public static Scene GetActiveScene() => activeScene;

        public static Scene GetSceneByBuildIndex(int buildIndex) => new Scene();
    }
}

namespace UnityEngine.Audio
{
    /// <summary>Keeps the values of its exposed parameters.</summary>
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            parameters[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value) => parameters.TryGetValue(name, out value);
    }
}

namespace UnityEngine.EventSystems
{
    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }

    public class PointerEventData
    {
    }

    public class EventSystem : MonoBehaviour
    {
    }

    public class StandaloneInputModule : MonoBehaviour
    {
    }
}
