/*
 * Keeps a static, ordered registry of enabled views with room for MaxViewDepth entries. OnEnable
 * appends a view and OnDisable removes it, so the last entry is the most recently enabled view
 * still active. Hide either destroys the object or deactivates it; both paths run OnDisable and so
 * take the view out of the registry.
 */
using UnityEngine;

public class AbstractView : MonoBehaviour
{

    private static void AddView(AbstractView view)
    {
        viewList[viewCount++] = view;
    }

    private static void RemoveView(AbstractView view)
    {
        int viewIndex = 0;
        for (; viewIndex < viewCount; viewIndex++)
        {
            if (view == viewList[viewIndex])
            {
                break;
            }
        }

        // A view that is not registered leaves the list unchanged.
        if (viewIndex >= viewCount)
        {
            return;
        }

        // Shifting keeps the order. For [A, B, C], removing B gives [A, C] with a count of 2; the
        // stale C in slot 2 lies beyond the count.
        for (int i = viewIndex + 1; i < viewCount; i++)
        {
            viewList[i - 1] = viewList[i];
        }

        viewCount--;
    }

    public static AbstractView GetView(int index)
    {
        return viewList[index];
    }

    public static AbstractView GetTopView()
    {
        if (viewCount > 0)
        {
            return viewList[viewCount - 1];
        }

        return null;
    }

    private const int MaxViewDepth = 10;

    private static AbstractView[] viewList = new AbstractView[MaxViewDepth];
    private static int viewCount = 0;

    public static int ViewCount
    {
        get { return viewCount; }
    }

    private void OnEnable()
    {
        AddView(this);
    }

    private void OnDisable()
    {
        RemoveView(this);
    }

    private void LateUpdate()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (this == GetTopView())
            {
            }
        }
    }

    public virtual void Hide(bool destroy)
    {
        if (destroy)
        {
            Destroy(gameObject);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    public delegate bool BackDelegate();
}
