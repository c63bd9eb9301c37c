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

    /// <summary>The child the panel is centred on, once it has been centred.</summary>
    public GameObject centeredObject { get; private set; }

    public void Recenter()
    {
        if (closestObj == null || transform.parent == null) return;
        SpringPanel.Begin(transform.parent.gameObject, -closestObj.localPosition, 8f);
    }

    /// <summary>The panel now stands at panelPos: the active child nearest its centre is the centred one.</summary>
    internal void PickCentred(Vector3 panelPos)
    {
        float best = float.MaxValue;
        foreach (Transform child in transform)
        {
            if (!child.gameObject.activeSelf) continue;
            float d = Mathf.Abs(child.localPosition.x + panelPos.x);
            if (d < best) { best = d; centeredObject = child.gameObject; }
        }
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
        if (center != null)
        {
            center.PickCentred(pos);
            if (center.onFinished != null) center.onFinished();
        }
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
