// Stand-in for Unity's rendering settings and assets: QualitySettings (the phone runs at the
// project's first quality level), the camera (keeps its depth), Material and Shader (blank assets that keep what is set on
// them), the renderers, meshes and terrain the race scene's scripts reach. Nothing is drawn.
namespace UnityEngine
{
    public static class QualitySettings
    {
        public static int GetQualityLevel() { return 0; }
    }

    public class Material : Object
    {
        public Shader shader;
        public Vector2 mainTextureOffset;
    }

    public class Shader : Object
    {
        /// <summary>A shader asked for by name: a blank one carrying that name.</summary>
        public static Shader Find(string name)
        {
            Shader shader = new Shader();
            shader.name = name;
            return shader;
        }
    }

    public class Renderer : Component
    {
        private Material mMaterial;

        /// <summary>This renderer's own material, made on first use.</summary>
        public Material material
        {
            get { if (mMaterial == null) { mMaterial = new Material(); } return mMaterial; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public Vector3[] normals = new Vector3[0];
        public Vector4[] tangents = new Vector4[0];
        public int[] triangles = new int[0];
        public Color[] colors = new Color[0];
        public Vector2[] uv = new Vector2[0];

        public void Clear()
        {
            vertices = new Vector3[0];
            normals = new Vector3[0];
            tangents = new Vector4[0];
            triangles = new int[0];
            colors = new Color[0];
            uv = new Vector2[0];
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh;
    }

    public class Terrain : Behaviour
    {
        public float heightmapPixelError = 5f;
    }

    /// <summary>A camera draws nothing here; it keeps the depth that orders it among the others.</summary>
    public class Camera : Behaviour
    {
        public float depth;
    }

    public class ParticleSystem : Component { }
}
