// Stand-in for the game engine's UI widgets (UnityEngine.UI): each keeps what the scripts set, for
// the host to read. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Slider : Behaviour
    {
        public float value;
    }

    public class LayoutElement : Behaviour
    {
        public float preferredWidth;
    }
}
