/*
 * When QualityManager reports the fastest setting, switches every listed road renderer to a
 * cheaper shader and raises terrain pixel error; otherwise nothing changes.
 */
using UnityEngine;

/// <summary>
/// Road quality.
/// </summary>
public class RoadQuality : MonoBehaviour
{
    private static Shader newShader; 

    public MeshRenderer[] roadRenders;
    public Terrain terrain;

    void Awake()
    {   
        if (QualityManager.IsFastest())
        {
            // The shader is cached in a static field, so only the first instance calls
            // Shader.Find.
            if (newShader == null)
            {
                newShader = Shader.Find("Mobile/Diffuse");
            }

            for (int i = 0; i < roadRenders.Length; i++)
            {
                roadRenders[i].material.shader = newShader;
            }

            if (terrain != null)
            {
                terrain.heightmapPixelError = 300;
            }
        }
    }
}
