/*
 * Base behaviour for UI controllers. It destroys its own object, either deferred or at once with
 * an asset unload and a forced collection. It keeps a stack of pushed views, and releasing Escape
 * calls Back on the top one. It also offers helpers that look up the UIRoot-tagged object's
 * LevelView, or the shared CommonController, to hide or show panels and to lock or unlock their
 * scrolling. The stack is per instance, so Escape only navigates views pushed onto the controller
 * whose Update runs.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AbstractController : MonoBehaviour
{

    /// <summary>
    /// Set by Retain and never cleared in this class; a retained view stays on the stack after
    /// PopView has called its Back.
    /// </summary>
    private bool isRetain = false;


    void Awake ()
    {

    }

    void Start()
    {

    }

    /// <summary>
    /// PopView calls this on the top pushed view with a null button; it does nothing unless a
    /// subclass overrides it.
    /// </summary>
    public virtual void Back(GameObject button)
    {

    }



    public void Remove()
    {

        Remove(false);
    }

    /// <summary>
    /// With isClean the object goes at once, unused assets are unloaded and a collection is forced,
    /// which can stall a frame; otherwise Unity's Destroy defers removal until the end of the
    /// current frame.
    /// </summary>
    public void Remove(bool isClean)
    {
        if (isClean)
        {
            DestroyImmediate(gameObject);
            Resources.UnloadUnusedAssets();
            GC.Collect();
        }
        else
        {
            Destroy(gameObject);
        }
    }

    public void Retain()
    {

        isRetain = true;
    }

    public bool IsRetain()
    {

        return isRetain;
    }
    /// <summary>
    /// The last entry is the top of the stack. PushView accepts duplicates and nulls without
    /// checks.
    /// </summary>
    private List<AbstractController> viewList = new List<AbstractController>();

    public void PushView(AbstractController view)
    {

        viewList.Add(view);
    }

    public void PopView()
    {

        int viewListNum = viewList.Count;
        if (viewListNum > 0)
        {
            // Destroyed views compare equal to null in Unity, so they are dropped from the top
            // before Back is called; with none left there is nothing to go back from.
            while (viewListNum > 0 && null == viewList[viewListNum - 1])
            {

                viewList.RemoveAt(viewListNum - 1);

                viewListNum--;
            }
        }
        if (viewListNum == 0)
        {
            return;
        }

        // The top view handles the back action itself; PopView only decides afterwards whether to
        // drop it.
        viewList[viewListNum - 1].Back(null);

        // The bottom view is never removed. With [A, B], Escape calls B.Back and drops B unless it
        // is retained; with [A] alone, A.Back runs but A stays.
        if (viewListNum > 1 && !viewList[viewListNum - 1].IsRetain())
        {
            viewList.RemoveAt(viewListNum - 1);
        }
    }

    public virtual void Update()
    {

        // Acts only on key release, only with views pushed, and only when no active object is
        // tagged ViewGuide, so an open guide blocks back navigation.
        if (Input.GetKeyUp(KeyCode.Escape) && viewList.Count > 0)
        {

            GameObject guide = GameObject.FindGameObjectWithTag("ViewGuide");
            if (null == guide)
            {

                PopView();
            }
        }
    }

    void LateUpdate()
    {

    }

    public bool IsNeedSwitchCarView()
    {
        GameObject uiroot = GameObject.FindGameObjectWithTag("UIRoot");

        return false;
    }

    /**
     * 隐藏关卡基地界面
     */

    public void HideLevelView()
    {

        // Skipped while a ViewLevelDetail-tagged object is active. LevelView must be on the UIRoot
        // object itself, not on a child.
        if (null == GameObject.FindGameObjectWithTag("ViewLevelDetail"))
        {

            GameObject uiroot = GameObject.FindGameObjectWithTag("UIRoot");
            if (null != uiroot && null != uiroot.GetComponent<LevelView>())
            {

                LevelView levelView = uiroot.GetComponent<LevelView>();
                levelView.HidePanMain();
            }
        }
    }

    /**
     * 显示关卡基地界面
     */

    public void ShowLevelView()
    {

        // Same guards as HideLevelView, showing the main panel instead.
        if (null == GameObject.FindGameObjectWithTag("ViewLevelDetail"))
        {

            GameObject uiroot = GameObject.FindGameObjectWithTag("UIRoot");
            if (null != uiroot && null != uiroot.GetComponent<LevelView>())
            {

                LevelView levelView = uiroot.GetComponent<LevelView>();
                levelView.ShowPanMain();
            }
        }
    }

    /**
     * 隐藏关卡场景汽车展示UI
     */

    public void DisableCarView()
    {

        // Does nothing when SceneConstant holds no CommonController.
        CommonController commonCtl = SceneConstant.CommonController;
        if (null != commonCtl)
        {

            commonCtl.DisableView();
        }
    }

    /**
     * 显示关卡场景汽车展示UI
     */

    public void EnableCarView()
    {

        CommonController commonCtl = SceneConstant.CommonController;
        if (null != commonCtl)
        {

            commonCtl.EnableView();
        }
    }

    /**
     * 禁止滑动关卡场景上UI
     */

    public void DisableLevelView()
    {

        // Unlike HideLevelView, a ViewLevelDetail object does not block this; it only clears
        // IsMoveable.
        GameObject uiroot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiroot && null != uiroot.GetComponent<LevelView>())
        {

            LevelView levelView = uiroot.GetComponent<LevelView>();
            levelView.IsMoveable = false;
        }
    }

    /**
     * 允许滑动关卡场景上UI
     */

    public void EnableLevelView()
    {

        GameObject uiroot = GameObject.FindGameObjectWithTag("UIRoot");
        if (null != uiroot && null != uiroot.GetComponent<LevelView>())
        {

            LevelView levelView = uiroot.GetComponent<LevelView>();
            levelView.IsMoveable = true;
        }
    }
}
