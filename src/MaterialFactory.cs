using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The materials made for the cars' paints, kept by name so that each is made once. The loading
/// screen drops them all before the next scene (LoadingController.ReleaseAllResources).
/// </summary>
public class MaterialFactory
{
    private static readonly Dictionary<string, Material> materials = new Dictionary<string, Material>();

    public static void ReleaseAll()
    {
        foreach (Material material in materials.Values)
        {
            Object.Destroy(material);
        }
        materials.Clear();
    }
}
