// Stand-in for Unity's uGUI (UnityEngine.UI) and the assets it shows: an Image keeps its sprite
// and texture and draws nothing.
namespace UnityEngine
{
    public class Texture : Object { }

    public class Sprite : Object { }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Sprite sprite;
        public Texture mainTexture { get { return null; } }
    }
}
