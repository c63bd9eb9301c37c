// Stand-in for the NGUI widget kit: widgets keep their text, sprite, colour and depth and draw
// nothing; UIEventListener hands a tap or a press to its delegates as NGUI does.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public Color color = Color.white;
    public int depth;
    public int width = 100;
    public int height = 100;

    public float alpha
    {
        get { return color.a; }
        set { color.a = value; }
    }

    /// <summary>NGUI's cached shortcuts to the widget's own object and transform.</summary>
    public GameObject cachedGameObject { get { return gameObject; } }
    public Transform cachedTransform { get { return transform; } }
}

public class UILabel : UIWidget
{
    public string text = "";
}

public class UIAtlas : MonoBehaviour
{
    /// <summary>The atlas's texture and the material that draws it.</summary>
    public Texture texture;
    public Material spriteMaterial;
}

public class UISprite : UIWidget
{
    public string spriteName = "";
    public UIAtlas atlas;
    public float fillAmount = 1f;
}

public class UIAnchor : MonoBehaviour
{
    public Vector2 pixelOffset;
}

public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void IntDelegate(GameObject go, int type, bool state);

    public VoidDelegate onClick;
    public BoolDelegate onPress;

    private void OnClick()
    {
        if (onClick != null) onClick(gameObject);
    }

    private void OnPress(bool isPressed)
    {
        if (onPress != null) onPress(gameObject, isPressed);
    }

    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = Engine.Peek<UIEventListener>(go);
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

/// <summary>Scales its target while pressed; MScale is the normal scale that the game sets after adapting to the screen.</summary>
public class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public Vector3 MScale = Vector3.one;

    private void OnPress(bool isPressed)
    {
        Transform t = tweenTarget != null ? tweenTarget : transform;
        t.localScale = isPressed ? Vector3.Scale(MScale, pressed) : MScale;
    }
}

public class EventDelegate
{
    public delegate void Callback();

    private readonly Callback callback;

    public EventDelegate(Callback callback) { this.callback = callback; }

    public static void Add(List<EventDelegate> list, Callback callback) { list.Add(new EventDelegate(callback)); }

    public static void Execute(List<EventDelegate> list)
    {
        foreach (EventDelegate del in list.ToArray()) del.callback?.Invoke();
    }
}

public class UITexture : UIWidget
{
}

/// <summary>A button's look; the host's show prints a disabled one as off.</summary>
public class UIButton : MonoBehaviour
{
}
