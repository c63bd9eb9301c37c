using UnityEngine;

/// <summary>
/// The row of page dots under the chapter carousel: one dot a page, the current page's dot lit.
/// </summary>
public class ItemIndexWidget : MonoBehaviour
{
    private const string SPRITE_DOT = "dot";
    private const string SPRITE_DOT_SELECTED = "dotSelected";

    private UISprite[] dots = new UISprite[0];

    /// <summary>
    /// Lays out count dots of size dotSize, spacing apart, centred on this object.
    /// </summary>
    public void Init(int count, int dotSize, int spacing)
    {
        foreach (UISprite dot in dots)
        {
            Destroy(dot.gameObject);
        }
        dots = new UISprite[count];
        for (int i = 0; i < count; i++)
        {
            GameObject go = new GameObject("dot" + i);
            go.transform.parent = transform;
            go.transform.localPosition = new Vector3((i - (count - 1) / 2f) * spacing, 0, 0);
            go.transform.localScale = Vector3.one;
            dots[i] = go.AddComponent<UISprite>();
            dots[i].width = dotSize;
            dots[i].height = dotSize;
            dots[i].spriteName = SPRITE_DOT;
        }
    }

    public void SetIndex(int index)
    {
        for (int i = 0; i < dots.Length; i++)
        {
            dots[i].spriteName = i == index ? SPRITE_DOT_SELECTED : SPRITE_DOT;
        }
    }
}
