// Stand-in for the Unity UI: Button, Image and EventTrigger. The host wires a click, a press and a
// release to the scripts' methods, and acts on them by name.
using System;

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable = true;
        public Action onClick;
    }

    public class Image : Behaviour
    {
        public Color color = Color.white;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventTrigger : Behaviour
    {
        public Action pointerDown, pointerUp;
    }
}
