/*
 * Builds and fills one level tile in a chapter grid. Create instantiates the tile prefab, places
 * it by index in a three-column grid using position settings from AdController, then calls Init.
 * Init stores the level, index and callbacks and renders the tile through ShowInfo; UpdateInfo
 * later re-renders with the stored level. ShowInfo chooses the locked or unlocked look, lights
 * stars and the frontier highlight, and fills track art, lap count, record time and hint text.
 * Only an unlocked tile gets ShowDetail as its click handler, and ShowDetail writes the selection
 * into shared settings and refreshes LevelInfoController.
 */
using System;
using UnityEngine;

public class NewItemLevelWidget : AbstractWidget
{
	private LevelInfo info;

	private int index;

	private UIEventListener.VoidDelegate delShowCarSelect;

	public GameObject panelStars;

	public UISprite[] stars;

	public UISprite imgLock;

	public UISprite imgSelected;

	public GameObject imgNormal;

	public GameObject imgSelect;

	public UILabel labelHint;

	public UILabel labelTime;

	public GameObject panelTime;

	public UILabel labelTitle;

	private AbstractController controller;

	private CommonController commonController;

	public TweenRotation[] twRo;

	public UILabel levelName;

	public UISprite levelMapBg;

	public UISprite levelIcon;

	public UISprite levelImgcircle1;

	public UISprite levelImgcircle2;

	public GameObject mode1;

	public GameObject mode2;

	public GameObject mode3;

	public UISprite typeIcon;

	public UILabel cycleNumber;

	public UISprite mask;

	public GameObject lightLevel;

	private bool isLocked = true;

	private static Color COLOR_NEW = new Color(0f, 1f, 1f);

	private static Color COLOR_SPECIAL = new Color(1f, 1f, 0f, 0.8f);

	private void ShowInfo(LevelInfo info)
	{
		if (info != null)
		{
			// The click handler is attached only in the unlocked branch, so a tile that is locked
			// when rendered gets no ShowDetail handler here.
			if (LevelInfoManager.IsLevelLocked(info.ChapterId, info.Id))
			{
				this.imgLock.gameObject.SetActive(true);
				this.lightLevel.SetActive(false);
			}
			else
			{
				this.SetDelegate(new UIEventListener.VoidDelegate(this.ShowDetail));
				this.imgLock.gameObject.SetActive(false);
				// Lights the first UnlockStars sprites; stars must hold at least that many
				// entries. Sprites past that count are not reset, so re-rendering with a lower
				// count leaves earlier ones lit.
				for (int i = 0; i < info.UnlockStars; i++)
				{
					this.stars[i].spriteName = "starenable";
				}
				// Marks the frontier level: below 53 the tile lights only while the next id is
				// still locked, e.g. level 10 unlocked with 11 locked lights 10. Level 53 always
				// lights, and ids above 53 leave lightLevel untouched.
				if (info.Id < 53)
				{
					if (LevelInfoManager.IsLocked(info.Id + 1))
					{
						this.lightLevel.SetActive(true);
					}
					else
					{
						this.lightLevel.SetActive(false);
					}
				}
				else if (info.Id == 53)
				{
					this.lightLevel.SetActive(true);
				}
			}
			this.levelMapBg.spriteName = "mini" + info.TrackInfo.TrackPic;
			if (this.labelTitle != null)
			{
				this.labelTitle.gameObject.SetActive(false);
			}
			// Shows the lap count over itself, e.g. 3 laps gives "3/3".
			this.cycleNumber.text = info.RoundAmount.ToString() + "/" + info.RoundAmount.ToString();
			this.labelTime.text = Utils.ConvertTime2String(info.RecordTime);
			this.typeIcon.spriteName = this.GetTypeIconName(info);
			if (this.levelName != null)
			{
				this.levelName.text = info.TrackInfo.TrackName;
			}
			// Both hints share format string 81 with track name and laps; only the appended string
			// differs, 92 for forward and 91 for reverse tracks.
			if (!info.IsReverse)
			{
				this.labelHint.text = string.Format(i18n.GetString(81), info.TrackInfo.TrackName, info.RoundAmount) + " " + i18n.GetString(92);
			}
			else
			{
				this.labelHint.text = string.Format(i18n.GetString(81), info.TrackInfo.TrackName, info.RoundAmount) + " " + i18n.GetString(91);
			}
			// The stars panel shows either way; only the time panel depends on a recorded time
			// above zero.
			if (info.RecordTime > 0f)
			{
				this.panelStars.SetActive(true);
				this.panelTime.SetActive(true);
			}
			else
			{
				this.panelStars.SetActive(true);
				this.panelTime.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Joins track id and race type id, e.g. track 4 with type 1 gives "4_1".
	/// </summary>
	public string GetIconName(LevelInfo info)
	{
		int trackId = info.TrackInfo.Id;
		int raceTypeId = info.RaceType.Id;
		return trackId.ToString() + "_" + raceTypeId.ToString();
	}

	/// <summary>
	/// Race types 0, 1 and 2 map to fixed sprite names; any other type gives an empty string.
	/// </summary>
	public string GetTypeIconName(LevelInfo info)
	{
		int id = info.RaceType.Id;
		string result = "";
		switch (id)
		{
		case 0:
			result = "2_1";
			break;
		case 1:
			result = "3_1";
			break;
		case 2:
			result = "1_1";
			break;
		}
		return result;
	}

	/// <summary>
	/// Prefix follows the race type and id is appended, e.g. type 1 with id 2 gives "q_02_2"; other
	/// types give an empty string.
	/// </summary>
	public string GetCircleName(LevelInfo info, int id)
	{
		int raceTypeId = info.RaceType.Id;
		string result = "";
		switch (raceTypeId)
		{
		case 0:
			result = "q_01_" + id.ToString();
			break;
		case 1:
			result = "q_02_" + id.ToString();
			break;
		case 2:
			result = "q_03_" + id.ToString();
			break;
		}
		return result;
	}

	public void UpdateInfo()
	{
		this.ShowInfo(this.info);
	}

	private void ShowDetail(GameObject button)
	{
		// The tutorial step advances before the null check, so it happens even without a level.
		if (AdController.instance.tutorialMode != TutorialMode.over)
		{
			LevelView.instance.ShowNextTutorial();
		}
		if (this.info != null)
		{
			// The index, selected level and current id are written before the three
			// LevelInfoController calls, and RefreshInfo also receives the level directly.
			GameSettings.IndexLevelItem = this.index;
			LevelInfoManager.SetSelectedLevelInfo(this.info.Id);
			LevelInfoManager.curLevelId = this.info.Id;
			LevelInfoController.instance.UpdateInfo();
			LevelInfoController.instance.ShowLevelInfo();
			LevelInfoController.instance.RefreshInfo(this.info);
		}
	}

	/// <summary>
	/// Calls the delegate saved by Init with a null object, so Init must run first with a non-null
	/// delegate.
	/// </summary>
	protected void ShowDetailInvoke()
	{
		this.delShowCarSelect(null);
	}

	public void Init(LevelInfo info, int index, AbstractController controller, CommonController commonController, UIEventListener.VoidDelegate delShowCarSelect)
	{
		this.info = info;
		this.index = index;
		this.delShowCarSelect = delShowCarSelect;
		this.controller = controller;
		this.commonController = commonController;
		// Layout adaptation runs before the tile content is filled.
		base.AdaptView();
		this.ShowInfo(info);
	}

	/// <summary>
	/// Returns early when mode1 is unassigned. Otherwise it hides all three mode objects and shows
	/// the one for the race type (0 to mode2, 1 to mode3, 2 to mode1), repointing imgNormal and
	/// imgSelect to its children. Other types leave all hidden and the images unchanged. It needs
	/// the level stored by Init.
	/// </summary>
	public void SetSelectAndNormal()
	{
		if (this.mode1 == null)
		{
			return;
		}
		this.mode1.SetActive(false);
		this.mode2.SetActive(false);
		this.mode3.SetActive(false);
		int id = this.info.RaceType.Id;
		switch (id)
		{
		case 0:
			this.mode2.SetActive(true);
			this.imgNormal = this.mode2.transform.Find("normal2").gameObject;
			this.imgSelect = this.mode2.transform.Find("selceted2").gameObject;
			break;
		case 1:
			this.mode3.SetActive(true);
			this.imgNormal = this.mode3.transform.Find("normal3").gameObject;
			this.imgSelect = this.mode3.transform.Find("selceted3").gameObject;
			break;
		case 2:
			this.mode1.SetActive(true);
			this.imgNormal = this.mode1.transform.Find("normal1").gameObject;
			this.imgSelect = this.mode1.transform.Find("selceted1").gameObject;
			break;
		}
	}

	public static NewItemLevelWidget Create(GameObject parent, int index, AbstractController controller, CommonController commonController, LevelInfo info, UIEventListener.VoidDelegate delShowCarSelect)
	{
		GameObject tile = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Chapter/Itemlevel"));
		tile.transform.parent = parent.transform;
		// A width ratio below 0.9 uses the tablet layout values and divides the scale by the
		// ratio. Column is index % 3 and row is index / 3, e.g. index 4 sits one addx step right
		// and one suby step down from the base point.
		if (Constant.ratioWidth < 0.9f)
		{
			tile.transform.localPosition = new Vector3(AdController.instance.levelPos.Ipad_x + AdController.instance.levelPos.Ipad_addx * (index % 3), AdController.instance.levelPos.Ipad_y - AdController.instance.levelPos.Ipad_suby * (index / 3), 0f);
			tile.transform.localScale = parent.transform.localScale / Constant.ratioWidth;
			tile.transform.localEulerAngles = parent.transform.localEulerAngles;
		}
		else
		{
			tile.transform.localPosition = new Vector3(AdController.instance.levelPos.Iphone_x + AdController.instance.levelPos.Iphone_addx * (index % 3), AdController.instance.levelPos.Iphone_y - AdController.instance.levelPos.Iphone_suby * (index / 3), 0f);
			tile.transform.localScale = parent.transform.localScale;
			tile.transform.localEulerAngles = parent.transform.localEulerAngles;
		}
		// Init runs before the component is returned, so callers get a filled tile.
		tile.GetComponent<NewItemLevelWidget>().Init(info, index, controller, commonController, delShowCarSelect);
		return tile.GetComponent<NewItemLevelWidget>();
	}
}
