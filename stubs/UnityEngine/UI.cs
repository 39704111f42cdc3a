// Stand-in for Unity's UI components (UnityEngine.UI), written from what the game's scripts call; no Unity code. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
        public int fontSize;
        public Color color;
    }

    public class Image : Component
    {
        public Color color;
    }

    public class Slider : Component
    {
        public float value;
    }
}
