/*
 * Controls the N2O pause screen. Create instantiates the prefab and passes the resume delegate to
 * the view before Start runs, and Awake links the view back to this controller. Start pushes the
 * view and reports the pause. Back runs the same resume delegate as the view's button.
 */
using System;
using UnityEngine;

public class NewN2OPauseController : AbstractController
{
	private NewN2OPauseView pauseView;

	private void Awake()
	{
		this.pauseView = base.GetComponent<NewN2OPauseView>();
		this.pauseView.parentController = this;
	}

	private void Start()
	{
		this.PushView(this);
		UMengConstant.Pause();
	}

	public override void Update()
	{
		base.Update();
	}

	private void Init(UIEventListener.VoidDelegate delResume)
	{
		this.pauseView.delResume = delResume;
	}

	public override void Back(GameObject button)
	{
		this.pauseView.delResume(null);
	}

	public static AbstractController Create(UIEventListener.VoidDelegate delResume)
	{
		GameObject view = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/View/ViewN2OPause"));
		view.GetComponent<NewN2OPauseController>().Init(delResume);
		return view.GetComponent<NewN2OPauseController>();
	}
}
