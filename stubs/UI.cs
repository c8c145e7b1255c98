// Stand-in for Unity's UI and EventSystem.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        public static EventSystem current = new EventSystem();
        public bool pointerOverUI;
        /// <summary>
        /// Returns a settable flag, unlike Unity, which tests the pointer against the UI.
        /// </summary>
        public bool IsPointerOverGameObject() => pointerOverUI;
    }
}
