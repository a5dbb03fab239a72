// Stand-in for the Unity engine's UI and event system: the members that the game's scripts call.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color=new Color(1,1,1);
    }

    public class Image : Graphic
    {
        public Sprite sprite;
    }

    public class Text : Graphic
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour
    {
    }

    public class StandaloneInputModule : MonoBehaviour
    {
        public bool forceModuleActive;
    }
}
