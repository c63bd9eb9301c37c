using UnityEngine;

/// <summary>
/// A short message shown over the screen, which goes away by itself after SHOW_TIME seconds.
/// </summary>
public class ToastWidget : MonoBehaviour
{
    public const float SHOW_TIME = 2f;

    public UILabel labelText;

    public static void Toast(string text)
    {
        Toast(null, text);
    }

    /// <summary>
    /// A null parent falls back to the object tagged PanelRoot.
    /// </summary>
    public static void Toast(GameObject parent, string text)
    {
        GameObject toast = (GameObject)Instantiate(Resources.Load("Prefab/Component/Toast"));
        if (parent == null)
        {
            parent = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        if (parent != null)
        {
            toast.transform.SetParent(parent.transform);
        }
        toast.transform.localPosition = Vector3.zero;
        toast.transform.localScale = Vector3.one;
        toast.GetComponent<ToastWidget>().labelText.text = text;
        Destroy(toast, SHOW_TIME);
    }
}
