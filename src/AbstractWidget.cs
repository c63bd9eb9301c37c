/*
 * Base NGUI widget. At Start it adapts its position, scale, anchor offset, tween endpoints and
 * drawer offsets to the screen ratios in Constant. It also handles showing and hiding, a click
 * delegate that can be detached and reattached, alpha across all child widgets, and guide depth
 * raising. Companion components such as SwitchWidget and SwitchScaleWidget change which values are
 * scaled. AdaptView multiplies the current values, so it should run once; a second call compounds
 * the scaling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AbstractWidget : MonoBehaviour
{

    public bool IsEnable
    {
        get
        {

            return isEnable;
        }
        // Only changes the flag and leaves the click listener as it is; Disabled and Enabled
        // change both.
        set
        {

            isEnable = value;
        }
    }

    public bool needAdapt = true;

    /// <summary>
    /// 适应模式：拉伸－ 锚点
    /// </summary>
    public bool needScale;
    public bool needStretch;
    public bool needScaleByWidth;

    [HideInInspector]
    public GameObject cachedGameObject;
    [HideInInspector]
    public Transform cachedTransform;

    public UIEventListener.VoidDelegate DelClick
    {
        get
        {
            return delClick;
        }
    }


    // Use this for initialization
    public virtual void Start()
    {

        cachedGameObject = gameObject;
        cachedTransform = transform;

        AdaptView();
    }

    public void AdaptView()
    {

        // When needAdapt is off, only the stretch or scale branch below applies.
        if (needAdapt)
        {
            SwitchWidget modeP = gameObject.GetComponent<SwitchWidget>();
            // 制定切换方案0：位置
            if (null == modeP || !modeP.isPosFix)
            {
                // 去除状态切换的影响
                Vector3 outPos = transform.localPosition;
                // The x and y values are scaled separately. With ratioWidth 1.5 and ratioHeight
                // 1.2, (100, 50, 0) becomes (150, 60, 0), while z is kept.
                transform.localPosition = Vector3.Scale(outPos, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));

            }
            else if (modeP.isPosFix)
            {
                // The position resets to the out position, and the fixed in position is scaled so
                // that switching between states lands correctly on this screen.
                transform.localPosition = modeP.posOut;

                // UIPanel中调整inPos
                Vector3 inPos = modeP.posFix;
                modeP.posFix = Vector3.Scale(inPos, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));
            }


            UIAnchor uia = GetComponent<UIAnchor>();
            if(null != uia)
            {
                // Anchor and drawer offsets use the single ratioChanged for both axes.
                uia.pixelOffset = Vector2.Scale(uia.pixelOffset, new Vector2(Constant.ratioChanged, Constant.ratioChanged));
            }

            DrawerAnimationWidget ani = GetComponent<DrawerAnimationWidget>();
            if(null != ani)
            {
                ani.positionOffSetIn = Vector2.Scale(ani.positionOffSetIn, new Vector2(Constant.ratioChanged, Constant.ratioChanged));
                ani.positionOffSetOut = Vector2.Scale(ani.positionOffSetOut, new Vector2(Constant.ratioChanged, Constant.ratioChanged));

                // This runs after the offsets are scaled, so the opening animation uses the
                // adapted values.
                if (ani.playOnStart)
                {
                    ani.In();
                }
            }
        }

        if (needStretch)
        {
            // Stretching scales each axis by its own ratio and skips every scale-related
            // adjustment in the else branch.
            transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioWidth, Constant.ratioHeight, 1));

        }
        else if (needScale)
        {
            // 需要根据宽度缩放
            if (needScaleByWidth)
            {
                // In the scaleAble branch below, this width scaling is replaced by scaleOut.
                transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioWidth, Constant.ratioWidth, 1));
            }

            SwitchScaleWidget modeS = gameObject.GetComponent<SwitchScaleWidget>();

            Vector3 outScale = transform.localScale;

            // 制定切换方案1：缩放
            if (null == modeS || !(modeS.scaleAble))
            {
                // 去除状态切换的影响
                transform.localScale = Vector3.Scale(transform.localScale, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
                outScale = transform.localScale;
            }
            else 
            {
                // The current scale resets to scaleOut. The adapted scaleIn becomes the rest scale
                // handed to the button below.
                transform.localScale = modeS.scaleOut;
                modeS.scaleIn = Vector3.Scale(modeS.scaleIn, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));

                outScale = modeS.scaleIn;
            }
            UIButtonScale btnScale = GetComponent<UIButtonScale>();
            if (btnScale)
            {
                // 重新设置点击的悬浮点
                btnScale.MScale = outScale;
                btnScale.hover = Vector3.Scale(btnScale.hover, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
            }

            TweenScale scaleTween = GetComponent<TweenScale>();
            if (null != scaleTween)
            {

                scaleTween.from = Vector3.Scale(scaleTween.from, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
                scaleTween.to = Vector3.Scale(scaleTween.to, new Vector3(Constant.ratioChanged, Constant.ratioChanged, 1));
            }

            DrawerAnimationWidget ani = GetComponentInChildren<DrawerAnimationWidget>();
            if(null != ani)
            {
                // Assigned, not multiplied, so any scale the drawer child already had is
                // discarded.
                ani.gameObject.transform.localScale = new Vector3(Constant.ratioChanged,Constant.ratioChanged,1);
            }
        }
    }

    public void SetPos(Vector3 pos)
    {

        transform.localPosition = pos;
    }

    public virtual void Show()
    {

        if (!gameObject.activeSelf)
        {

            gameObject.SetActive(true);
        }

    }

    public virtual void Hide()
    {
        if (gameObject.activeSelf)
        {

            gameObject.SetActive(false);
        }
    }

    public void Remove()
    {

        // Destruction is delayed by half a second, for example to let an outgoing animation
        // finish.
        Destroy(gameObject, 0.5f);
    }

    IEnumerator AsyncRemove()
    {
        yield return new WaitForEndOfFrame();

        Destroy(gameObject);
    }

    private UIEventListener.VoidDelegate delClick;

    private bool isEnable = true;

    public virtual void OutView()
    {

    }

    public virtual void InView()
    {

    }

    public void SetDelegate(UIEventListener.VoidDelegate delClick)
    {
        // The delegate is stored so Enabled can attach it again after Disabled has cleared it.
        this.delClick = delClick;

        UIEventListener.Get(gameObject).onClick = delClick; 
    }

    public virtual void Disabled()
    {
        UIEventListener.Get(gameObject).onClick = null;
        isEnable = false;
    }

    public virtual void Enabled()
    {
        UIEventListener.Get(gameObject).onClick = delClick; 
        isEnable = true;
    }

    public void SetAlpha(float alpha)
    {

        // The call without arguments skips inactive children, so they keep their alpha.
        UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget>();
        foreach (UIWidget widget in widgets)
        {

            widget.alpha = alpha;
        }
    }

    public void ShowGuide(List<string> objNameList, int minDepth, int direction, int? tipId, UIEventListener.VoidDelegate delGuide)
    {
        ShowGuide(objNameList, minDepth, direction, tipId, delGuide, null);
    }

    public void ShowGuide(List<string> objNameList, int minDepth, int direction, int? tipId, UIEventListener.VoidDelegate delGuide, Vector3[] offset)
    {

        Vector3 localPosition = transform.localPosition;

        int maxDepth = 0;
        Vector3 bordOffset = new Vector3(5f, 5f, 0f);
        UIWidget[] widgets = gameObject.GetComponentsInChildren<UIWidget>();

        foreach (UIWidget widget in widgets)
        {
            // A null list raises every child widget. maxDepth ends as the highest raised depth,
            // and stays 0 if no names match.
            if (null == objNameList || objNameList.Contains(widget.name))
            {
                widget.depth += minDepth;
                if (widget.depth > maxDepth)
                {
                    maxDepth = widget.depth;
                }
            }
        }

        // scale for 碰撞器和细框
        if (null != gameObject.GetComponent<BoxCollider>())
        {
            BoxCollider boxCollider = gameObject.GetComponent<BoxCollider>();
            // The default border is 5 by 5; a BoxCollider replaces it with 1.2 times the collider
            // size.
            bordOffset = Vector3.Scale(boxCollider.size, new Vector3(1.2f, 1.2f, 1.2f));
        }
    }

    public void HideGuideHint()
    {

    }

    public void HideGuide(List<string> objNameList, int minDepth)
    {

    }
}
