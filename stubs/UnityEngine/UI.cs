// Stand-in for Unity's UI package (UnityEngine.UI), which can't run here: an Image and a Button keep
// whether they are on, and the Image its colour.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Color color = Color.white;
    }

    public class Button : Behaviour
    {
    }
}
