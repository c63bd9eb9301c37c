/*
 * Instantiates the Loading prefab from Resources under the given root, or under the object tagged
 * PanelRoot when root is null. It resets the prefab to the local origin with unit scale and
 * returns it.
 */
using UnityEngine;

public class Loading : MonoBehaviour {

    public static GameObject CreateLoading(GameObject root)
    {
        GameObject preLoading = (GameObject)Instantiate(Resources.Load("Prefab/Component/Loading"));
        if (root == null)
        {
        root = GameObject.FindGameObjectWithTag("PanelRoot");
        }               
        preLoading.transform.SetParent(root.transform);
        preLoading.transform.localPosition = Vector3.zero;
        preLoading.transform.localScale = Vector3.one;
        return preLoading;
    }
}
