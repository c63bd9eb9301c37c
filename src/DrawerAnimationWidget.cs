using UnityEngine;

/// <summary>
/// A drawer that slides between two offsets: In puts it at positionOffSetIn, Out at
/// positionOffSetOut. The offset is its UIAnchor's pixelOffset, so a drawer is open while the
/// anchor's offset equals positionOffSetIn; without an anchor it is the local position.
/// </summary>
public class DrawerAnimationWidget : MonoBehaviour
{
    public Vector2 positionOffSetIn;
    public Vector2 positionOffSetOut;
    public bool playOnStart;
    /// <summary>
    /// How long the slide takes, in seconds; a screen leaving waits for it.
    /// </summary>
    public float time;

    public void In()
    {
        MoveTo(positionOffSetIn);
    }

    public void Out()
    {
        MoveTo(positionOffSetOut);
    }

    private void MoveTo(Vector2 offset)
    {
        UIAnchor anchor = GetComponent<UIAnchor>();
        if (null != anchor)
        {
            anchor.pixelOffset = offset;
        }
        else
        {
            transform.localPosition = new Vector3(offset.x, offset.y, transform.localPosition.z);
        }
    }
}
