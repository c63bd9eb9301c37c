/*
 * Draws the seven sign-in slots and the buttons of the sign-in popup, and shows the current and
 * next wealth level with their multiples. SignInController fills the four delegate fields and then
 * calls ShowItemSignIn, which binds them to the buttons and marks the slots. After a sign-in, the
 * controller calls ShowItemCanSignIn again in its post-sign mode. MoveOut plays the exit animation
 * that the controller waits out before removing the view.
 */
using UnityEngine;

public class SignInView : AbstractView
{
	public GameObject[] signItem = new GameObject[7];

	public UILabel[] signTime = new UILabel[7];

	/// <summary>
	/// Slot whose time label is shown in post-sign mode; -1 in the other mode.
	/// </summary>
	public int canGetTime = -1;

	public SwitchScaleWidget[] switchScaleArray;

	public GameObject panItem;

	public ImageButtonWidget btnSignIn;

	public ImageButtonWidget btnDoubleSignIn;

	public ImageButtonWidget btnClose;

	public LabelButtonWidget btnAutoAlert;

	public GameObject checkAutoAlert;

	public UILabel labelTitle;

	public UILabel labelGet;

	public UILabel labWealth;

	public UILabel labWealthNext;

	public AudioClip soundObtain;

	private ItemSignInWidget item2SignIn;

	/// <summary>
	/// Slot passed to the last ShowItemSignIn call; the controller's video reward calls Obtain on
	/// this slot.
	/// </summary>
	public int doubleCount;

	public ItemSignInWidget Item2SignIn
	{
		get
		{
			return item2SignIn;
		}
	}

	/// <summary>
	/// Filled by SignInController before ShowItemSignIn, which binds them to the buttons.
	/// </summary>
	public UIEventListener.VoidDelegate delSignIn;

    public UIEventListener.VoidDelegate delClose;

    public UIEventListener.VoidDelegate delDoubleSignIn;

    public UIEventListener.VoidDelegate delAutoAlert;

    private void Start()
	{
		RefreshAutoAlertCheckBox();
	}

	/// <summary>
	/// Returns the widget of today's slot, or null when today's reward was already taken.
	/// </summary>
	public ItemSignInWidget ShowItemSignIn(int signInCount, bool isObtained)
	{
		doubleCount = signInCount;
		item2SignIn = null;
		ShowItemCanSignIn(signInCount, !isObtained);
		btnSignIn.gameObject.SetActive(!isObtained);
		// The double button is shown only while no doubling video was watched today.
		if (SignInController.isVideo == 0)
		{
			btnDoubleSignIn.gameObject.SetActive(true);
		}
		else
		{
			btnDoubleSignIn.gameObject.SetActive(false);
		}
		btnSignIn.SetDelegate(delSignIn);
		btnClose.SetDelegate(delClose);
		btnDoubleSignIn.SetDelegate(delDoubleSignIn);
		btnAutoAlert.SetDelegate(delAutoAlert);
		int wealthLevel = WealthManager.GetWealthLevel();
		float multiples = WealthLevelData.datas[wealthLevel].multiples;
		string wealthName = WealthLevelData.datas[wealthLevel].GetWealthName();
		if (labWealth != null)
		{
			labWealth.text = string.Format(i18n.GetString(58), wealthName, multiples);
		}
		if (labWealthNext != null)
		{
			// At level 9 or above no next level is shown, and the current label moves into the
			// next label's place.
			if (wealthLevel >= 9)
			{
				labWealthNext.cachedGameObject.SetActive(false);
				labWealth.cachedTransform.localPosition = labWealthNext.cachedTransform.localPosition;
			}
			else
			{
				labWealthNext.cachedGameObject.SetActive(true);
				// The next label uses the level after the current one.
				wealthLevel++;
				multiples = WealthLevelData.datas[wealthLevel].multiples;
				wealthName = WealthLevelData.datas[wealthLevel].GetWealthName();
				labWealthNext.text = string.Format(i18n.GetString(59), wealthName, multiples);
			}
		}
		if (isObtained)
		{
			return null;
		}
		item2SignIn = signItem[signInCount].GetComponent<ItemSignInWidget>();
		return item2SignIn;
	}

	/// <summary>
	/// With canShow true, slot signCount is marked selected, earlier slots masked and later ones
	/// plain. With canShow false, every slot up to signCount is masked and slot signCount+1 shows
	/// its time label. Example: signCount 2 masks slots 0..2 and shows slot 3's label; with
	/// signCount 6 no label is shown.
	/// </summary>
	public void ShowItemCanSignIn(int signCount, bool canShow)
	{
		if (canShow)
		{
			for (int i = 0; i < 7; i++)
			{
				signTime[i].gameObject.SetActive(false);
				canGetTime = -1;
				if (i == signCount)
				{
					signItem[i].transform.Find("ImgSelected").gameObject.SetActive(true);
					signItem[i].transform.Find("Mask").gameObject.SetActive(false);
				}
				else if (i < signCount)
				{
					signItem[i].transform.Find("ImgSelected").gameObject.SetActive(false);
					signItem[i].transform.Find("Mask").gameObject.SetActive(true);
				}
				else
				{
					signItem[i].transform.Find("ImgSelected").gameObject.SetActive(false);
					signItem[i].transform.Find("Mask").gameObject.SetActive(false);
				}
			}
			return;
		}
		for (int j = 0; j < 7; j++)
		{
			signTime[j].gameObject.SetActive(false);
			if (j <= signCount)
			{
				signItem[j].transform.Find("ImgSelected").gameObject.SetActive(false);
				signItem[j].transform.Find("Mask").gameObject.SetActive(true);
			}
			else
			{
				if (j <= 6 && j == signCount + 1)
				{
					canGetTime = j;
					signTime[j].gameObject.SetActive(true);
				}
				signItem[j].transform.Find("ImgSelected").gameObject.SetActive(false);
				signItem[j].transform.Find("Mask").gameObject.SetActive(false);
			}
		}
	}

	private void Update()
	{
	}

	public void RefreshAutoAlertCheckBox()
	{
		// The check mark is shown only when the setting is exactly 1, matching the toggle in
		// SignInController.
		if (GameSettings.DailyCheckinAutoAlert == 1)
		{
			checkAutoAlert.SetActive(true);
		}
		else
		{
			checkAutoAlert.SetActive(false);
		}
		labelTitle.text = i18n.GetString(50);
		if (labelGet != null)
		{
			labelGet.text = i18n.GetString(52);
		}
	}

	/// <summary>
	/// Hides the sign button's foreground, clears the sign and close handlers, then plays the
	/// obtain sound.
	/// </summary>
	public void UnableBtnSignIn()
	{
		btnSignIn.imgFG.gameObject.SetActive(false);
		btnSignIn.SetDelegate(null);
		btnClose.SetDelegate(null);
		AudioUtil.PlaySoundEffect(soundObtain);
	}

	public void MoveOut()
	{
		foreach (SwitchScaleWidget switchScaleWidget in switchScaleArray)
		{
			switchScaleWidget.Out();
		}
		// A new TweenAlpha is added on each call; it fades the whole view from 1 to 0 over 0.2 s,
		// the delay SignInController waits before removing the view.
		TweenAlpha tweenAlpha = base.gameObject.AddComponent<TweenAlpha>();
		tweenAlpha.from = 1f;
		tweenAlpha.to = 0f;
		tweenAlpha.duration = 0.2f;
		tweenAlpha.method = UITweener.Method.EaseOut;
	}
}
