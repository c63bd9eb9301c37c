/*
 * Pulls sprites and textures out of prefabs stored under a Resources path by reading each prefab's
 * UI Image component. The array methods load every prefab under the path, and the single methods
 * load one. When nothing is found, each method logs an error and returns null.
 */
using UnityEngine;
using UnityEngine.UI;

public class ResourcesByPrefab : MonoBehaviour
{
    public static Sprite[] LoadAllSpritesByPrefab(string path)
    {
        GameObject[] goAll = Resources.LoadAll<GameObject>(path);
        if (goAll != null)
        {
            int length = goAll.Length;
            // LoadAll gives an empty array when no prefab matches, so this length check is what
            // routes an empty folder to the error.
            if (length > 0)
            {
                Sprite[] spAll = new Sprite[length];

                //遍历数组
                for (int i = 0; i < length; i++)
                {
                    // Each prefab needs an Image on its root, and entry i matches loaded prefab i.
                    spAll[i] = goAll[i].GetComponent<Image>().sprite;
                }
                return spAll;
            }
        }
        Debug.LogError("resource is null!!!");
        return null;
    }
    public static Sprite LoadSpriteByPrefab(string path)
    {
        GameObject go= Resources.Load<GameObject>(path);
        if (go != null)
        {
            return go.GetComponent<Image>().sprite;
        }
        Debug.LogError("resource is null!!!");
        return null;
    }
    public static Texture[] LoadAllTextureByPrefab(string path)
    {
        GameObject[] goAll = Resources.LoadAll<GameObject>(path);
        if (goAll != null)
        {
            int length = goAll.Length;
            if (length > 0)
            {
                Texture[] texs = new Texture[length];
                for (int i = 0; i < length; i++)
                {
                    // Takes the texture the Image draws with rather than its sprite, one entry per
                    // prefab in load order.
                    texs[i] = goAll[i].GetComponent<Image>().mainTexture;
                }
                return texs;

            }
        }
        Debug.LogError("resource is null!!!");
        return null;
    }
    public static Texture LoadTextureByPrefab(string path)
    {
        GameObject go = Resources.Load<GameObject>(path);
        if (go != null)
        {
            return go.GetComponent<Image>().mainTexture;
        }
        Debug.LogError("resource is null!!!");
        return null;
    }
}
