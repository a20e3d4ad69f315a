// Stand-in for Unity's UI (UnityEngine.UI) and event system (UnityEngine.EventSystems): the fields
// that the game's scripts set and read, nothing drawn. Not Unity's code.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public float fillAmount;
    }

    public class Slider : Component
    {
        public float value;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
        public static EventSystem current;

        void OnEnable()
        {
            current = this;
        }

        public bool IsPointerOverGameObject() => Host.PointerOverUI;
    }
}
