// Stand-in for Unity's UI (UnityEngine.UI): the two components the scripts use.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color;
    }

    public class Text : Behaviour
    {
        public string text;
    }
}
