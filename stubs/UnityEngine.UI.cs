// Stand-in for Unity's UI package and SceneManagement (not rebuilt here): plain components with
// only the members the game's scripts call.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public float fillAmount;
    }

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Button : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Slider : MonoBehaviour
    {
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// Empty: only a using needs this namespace.
    /// </summary>
    public static class SceneManager
    {
    }
}
