// Stand-in for NGUI's panels and scrolling: UIPanel keeps its depth and clip range,
// UIDraggablePanel and UICenterOnChild keep their callbacks, UICenterOnChild.Recenter and
// SpringPanel.Begin move the panel at once (nothing is dragged or drawn).
using UnityEngine;

public class UIPanel : MonoBehaviour
{
    public int depth;
    public Vector4 clipRange;
}

public class UIDraggablePanel : MonoBehaviour
{
    public delegate void OnDragFinished();

    public OnDragFinished onDragFinished;
}

/// <summary>Centres the panel on closestObj, the child nearest the centre.</summary>
public class UICenterOnChild : MonoBehaviour
{
    public delegate void OnCenterCallback();

    public Transform closestObj;
    public OnCenterCallback onFinished;

    public void Recenter()
    {
        if (closestObj == null || transform.parent == null) return;
        SpringPanel.Begin(transform.parent.gameObject, -closestObj.localPosition, 8f);
    }
}

/// <summary>Moves a panel to a position; NGUI springs it there, this stand-in puts it there at once.</summary>
public class SpringPanel : MonoBehaviour
{
    public Vector3 target;
    public float strength = 10f;

    public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
    {
        SpringPanel sp = Engine.Peek<SpringPanel>(go) ?? go.AddComponent<SpringPanel>();
        sp.target = pos;
        sp.strength = strength;
        sp.enabled = true;
        go.transform.localPosition = pos;
        UICenterOnChild center = go.GetComponentInChildren<UICenterOnChild>();
        if (center != null && center.onFinished != null) center.onFinished();
        return sp;
    }
}

/// <summary>Lays its active children out in a row, cellWidth apart.</summary>
public class UIGrid : MonoBehaviour
{
    public float cellWidth = 200f;

    public void Reposition()
    {
        int i = 0;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            child.localPosition = new Vector3(cellWidth * i, 0f, 0f);
            i++;
        }
    }
}
