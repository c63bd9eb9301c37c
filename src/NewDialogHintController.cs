/*
 * On wake, caches the sibling NewDialogHintView, then calls the inherited DisableLevelView.
 */
using UnityEngine;

public class NewDialogHintController : AbstractController
{

	private NewDialogHintView dialogView;

	void Awake ()
	{
		this.dialogView = base.GetComponent<NewDialogHintView> ();
		this.DisableLevelView ();
	}
	

	
}
