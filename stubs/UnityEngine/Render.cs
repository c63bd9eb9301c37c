// Stand-in for Unity's rendering settings and assets: QualitySettings (the phone runs at the
// project's first quality level) and Material (a blank asset). Nothing is drawn.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static int GetQualityLevel() { return 0; }
    }

    public class Material : Object { }
}
