/*
 * Fills the loading screen once in Start and then reports loading progress. Start picks one of
 * three layouts: an award-rank normal race with track, car and opponent rows; an award-rank race
 * that is not normal, where most panels are hidden; or a regular level, split into exam chapters
 * (ChapterId 9 and above) and ordinary levels with reward tables. While loading, a caller pushes
 * percentages through RefreshProgress(int). When loading ends, the caller passes a continue
 * handler to RefreshProgress(delegate). That handler is either fired at once or fired later by
 * Update when the countdown runs out.
 */
using UnityEngine;

public class LoadingView : AbstractView {
	/// <summary>
	/// Prefix joined to the current car's class name to form the class icon's sprite name; for
	/// example, a class named B gives "IconB".
	/// </summary>
	private const string STR_ICON_RANK = "Icon";
	public UILabel labelTip;
	public UILabel labelLoading;
	public UILabel labelProgress;

	public AudioClip soundLoading;

	public GameObject container;
	public UIEventListener.VoidDelegate delClickToContinue;

	public UILabel labelTitle;
	public UILabel labelRule;
	public UILabel labelTrack;
	public UISprite imgCarClass;
	public UILabel labelCarNameHint;
	public UILabel labelCarName;
	public UISprite imgTrack;

	public GameObject panelRegular;

	public UILabel panelInfoLabelTitle;
	public UILabel panelInfoLabelRankHint;
	public UILabel panelInfoLabelStarHint;
	public UILabel panelInfoLabelCoinBenefitHint;
	public UILabel panelInfoLabelSkillPointBenefitHint;

	public GameObject panelStand1;
	public UILabel panelInfoLabelStand1;
	public UISprite panelInfoImgStand1;
	public UILabel panelInfoLabelStand1Coin;
	public UILabel panelInfoLabelStand1SkillPoint;

	public GameObject panelStand2;
	public UILabel panelInfoLabelStand2;
	public UISprite panelInfoImgStand2;
	public UILabel panelInfoLabelStand2Coin;
	public UILabel panelInfoLabelStand2SkillPoint;

	public GameObject panelStand3;
	public UILabel panelInfoLabelStand3;
	public UISprite panelInfoImgStand3;
	public UILabel panelInfoLabelStand3Coin;
	public UILabel panelInfoLabelStand3SkillPoint;

	public UILabel panelInfoLabelNewRecord;
	public UILabel panelInfoLabelNewRecordCoin;
	public UILabel panelInfoLabelNewRecordSkillPoint;

	public GameObject panelFirstPlay;
	public UILabel panelInfoLabelFirstPlay;
	public UILabel panelInfoLabelFirstPlayCoin;
	public UILabel panelInfoLabelFirstPlaySkillPoint;

	public GameObject panelFirstPlayObtained;
	public UILabel panelFirstPlayObtainedHint;

	public GameObject panelExam;
	public UILabel panelExamHint;
	public UISprite panelExamBargeBackground;
	public UISprite panelExamBargeForeground;

	public GameObject[] panelAwardItems;
	public GameObject panelAward;
	public UILabel panelNick;
	public UILabel panelLevel;
	public UILabel panelCar;

	public GameObject panelWidgetInfo;
	public UISprite spriteNewRecord;
	public UISprite spriteFirstPlay;
	public UISprite spriteFirstPlayNew;

	/// <summary>
	/// Time left before the continue handler fires; Update lowers it only while waitForCountdown is
	/// set.
	/// </summary>
	private float countdown;
	/// <summary>
	/// Set by RefreshProgress(delegate) and cleared by Update before it invokes the handler, so the
	/// handler fires only once per arming.
	/// </summary>
	private bool waitForCountdown;

	/// <summary>
	/// RefreshProgress(delegate) sets this tween's start colour to opaque white.
	/// </summary>
	public TweenColor tween;
	/// <summary>
	/// The badge sprite names come from the string table, so the first-play and new-record art can
	/// differ per language; both first-play sprites share the same entry.
	/// </summary>
	private void Awake() {
		spriteFirstPlay.spriteName = i18n.GetString(640);
		spriteFirstPlayNew.spriteName  = i18n.GetString(640);
		spriteNewRecord.spriteName = i18n.GetString(641);
	}
	private void Start () {
		// The award-rank branches both return early, so the tip label and the regular/exam panels
		// below are never filled for award-rank races.
		if (SceneConstant.isAwardRank) {
			if (RaceManager.IsNormal) {
				labelTitle.text = AwardRankManager.CurrentEntity.name;
				labelRule.text = string.Format (i18n.GetString (107) , i18n.GetString (385) );
				// A trackDir of 0 appends suffix string 92 and any other value appends 91; the
				// regular path below picks the same pair from IsReverse, using 92 when the level
				// is not reversed.
				if (AwardRankManager.CurrentEntity.trackDir.Value == 0) {
					labelTrack.text = string.Format (i18n.GetString (108), AwardRankManager.CurrentEntity.GetRoadName () , AwardRankManager.CurrentEntity.trackLap.Value) + " " + i18n.GetString (92);
				} else {
					labelTrack.text = string.Format (i18n.GetString (108), AwardRankManager.CurrentEntity.GetRoadName () , AwardRankManager.CurrentEntity.trackLap.Value) + " " + i18n.GetString (91);
				}
				labelCarNameHint.text = string.Format(i18n.GetString (109), CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName , CarInfoManager.GetCurrentCarInfo().CarName );
				imgCarClass.spriteName = STR_ICON_RANK + CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName;
				labelCarName.text = CarInfoManager.GetCurrentCarInfo().CarName;

				panelRegular.SetActive(false);
				panelExam.SetActive(false);
				panelAward.SetActive(true);
			
				panelNick.text = i18n.GetString(296);
				panelLevel.text = i18n.GetString(297);
				panelCar.text = i18n.GetString(303);
				// Rows past the AI count are hidden; with 5 rows and 3 AI entries, rows 0–2 are
				// filled and rows 3–4 are hidden. Each row depends on its child order: the first
				// three UILabels receive name, rank (derived from skill point) and car name, and
				// the first UISprite receives "Avatar_" plus the icon.
				for (int i = 0; i < panelAwardItems.Length; i++) {
					if (i >= AwardRankManager.CurrentAIInfo.aiList.Count) {
						panelAwardItems [i].gameObject.SetActive (false);
					} else {
						panelAwardItems [i].gameObject.SetActive (true);
						EntityAwardRankAIInfo entity = AwardRankManager.CurrentAIInfo.aiList [i];
						UILabel[] labels = panelAwardItems [i].GetComponentsInChildren<UILabel> ();
						labels [0].text = entity.aiName;
						labels [1].text = ArchiveInfoManager.GetArchivementBySkillPoint (entity.skillPoint.Value).ArchiveName;
						labels [2].text = CarInfoManager.GetCarInfoByGID(entity.carId.Value).CarName;

						panelAwardItems [i].GetComponentsInChildren<UISprite> () [0].spriteName = "Avatar_"+entity.aiIcon;
					}
				}
				LevelInfoManager.GetSelectedLevelInfo ();

				return;
			}

			// For an award-rank race that is not normal, only these hides happen;
			// RefreshProgress(delegate) checks the same condition and continues immediately,
			// without a countdown.
			labelTitle.gameObject.SetActive(false);
			imgTrack.gameObject.SetActive(false);
			panelRegular.SetActive(false);
			panelWidgetInfo.SetActive(false);

			return;
		}

		labelTip.text = TipInfoModel.GetRandomTip ();
		LevelInfo levelChange = LevelInfoManager.GetSelectedLevelInfo ();
		// The chapter is shown one-based, and the level number is Id mod 6 plus 1; for example, Id
		// 13 gives 13 % 6 = 1, so the title shows level 2.
		string ch = (levelChange.ChapterId + 1).ToString ();
		string tr = levelChange.TrackInfo.TrackName;
		int ind = (levelChange.Id % 6) + 1;
		// Exam chapters show "L" as the chapter and number levels from their offset in the exam
		// chapter; the first exam level gives 1 and the third gives 3. The same index selects the
		// ArchiveInfoData entry used here for the track text and later for the badge sprites and
		// skill-point goal.
		if (levelChange.ChapterId >= 9) {
			ch = "L";
			ind = levelChange.Id - LevelInfoManager.GetExamChapter ().LevelInfos [0].Id + 1;
			tr = ArchiveInfoData.datas[ind].ArchiveName;
			labelRule.text = string.Format (i18n.GetString (107) , i18n.GetString (384) );
			labelTitle.text = string.Format(i18n.GetString (79), ch, ind, string.Format(i18n.GetString (170) , tr));
		} else {
			tr = tr + " " + levelChange.RaceType.ModeName;
			labelRule.text = string.Format (i18n.GetString (107) , levelChange.RaceType.Desc );
			labelTitle.text = string.Format(i18n.GetString (79), ch, ind, tr);
		}
		labelCarNameHint.text = string.Format(i18n.GetString (109), CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName , CarInfoManager.GetCurrentCarInfo().CarName );
		imgCarClass.spriteName = STR_ICON_RANK + CarInfoManager.GetCurrentCarInfo().ClassType.ClassTypeName;
		labelCarName.text = CarInfoManager.GetCurrentCarInfo().CarName;

		if (!levelChange.IsReverse) {
			labelTrack.text = string.Format (i18n.GetString (108), levelChange.TrackInfo.TrackName , levelChange.RoundAmount) + " " + i18n.GetString (92);
		} else {
			labelTrack.text = string.Format (i18n.GetString (108), levelChange.TrackInfo.TrackName , levelChange.RoundAmount) + " " + i18n.GetString (91);
		}
		// Same exam test as above, now deciding whether the exam panel or the regular reward panel
		// is shown.
		if (levelChange.ChapterId >= 9) {
			panelRegular.SetActive (false);
			panelExam.SetActive (true);
			panelExamBargeBackground.spriteName = ArchiveInfoData.datas [ind].IconLarge;
			panelExamBargeForeground.spriteName = ArchiveInfoData.datas [ind].IconForeground;
			// If the player's current archivement Id is below the exam index, the hint states the
			// target together with that entry's SkillPoint; otherwise it shows string 113.
			if (ArchiveInfoManager.GetCurrentArchivement ().Id < ind) {
				panelExamHint.text = string.Format (i18n.GetString (16), 1) + string.Format(i18n.GetString (114) , ArchiveInfoData.datas[ind].SkillPoint);
			} else {
				panelExamHint.text = i18n.GetString (113);
			}
		} else {
			panelRegular.SetActive (true);
			panelExam.SetActive (false);
			panelInfoLabelTitle.text = i18n.GetString (8);
			panelInfoLabelRankHint.text = i18n.GetString (12);
			panelInfoLabelStarHint.text = i18n.GetString (13);
			panelInfoLabelCoinBenefitHint.text = i18n.GetString (14);
			panelInfoLabelSkillPointBenefitHint.text = i18n.GetString (15);

			panelInfoLabelNewRecord.text = i18n.GetString (17);
			panelInfoLabelNewRecordCoin.text = "+" + levelChange.RecordRewardCoin.ToString ();
			panelInfoLabelNewRecordSkillPoint.text = "+" + levelChange.RecordRewardSkillPoint;

			panelInfoLabelFirstPlay.text = i18n.GetString (18);
			panelInfoLabelFirstPlayCoin.text = "+" + levelChange.FirstPassRewardCoin.ToString ();
			panelInfoLabelFirstPlaySkillPoint.text = "+" + levelChange.FirstPassRewardSkilPoint;

			// StarRewardCoin and StarRewardSkillPoint are read at indices 0–2, so both need at
			// least three entries, even for race type 2, which hides the third stand.
			panelInfoLabelStand1Coin.text = "+" + levelChange.StarRewardCoin [0].ToString ();
			panelInfoLabelStand1SkillPoint.text = "+" + levelChange.StarRewardSkillPoint [0];

			panelInfoLabelStand2Coin.text = "+" + levelChange.StarRewardCoin [1].ToString ();
			panelInfoLabelStand2SkillPoint.text = "+" + levelChange.StarRewardSkillPoint [1];

			panelInfoLabelStand3Coin.text = "+" + levelChange.StarRewardCoin [2].ToString ();
			panelInfoLabelStand3SkillPoint.text = "+" + levelChange.StarRewardSkillPoint [2];

			// Race types 0 and 2 label the stands with string 16 formatted with 1, 2 and 3; type 1
			// shows the three TimeLimitPassStandard values through ConvertTime2String. Any other
			// type leaves the stand labels as they are in the scene.
			if (levelChange.RaceType.Id == 0) {
				panelInfoLabelStand1.text = string.Format (i18n.GetString (16), 1);
				panelInfoLabelStand2.text = string.Format (i18n.GetString (16), 2);
				panelInfoLabelStand3.text = string.Format (i18n.GetString (16), 3);
			}
			if (levelChange.RaceType.Id == 1) {
				panelInfoLabelStand1.text = Utils.ConvertTime2String(levelChange.TimeLimitPassStandard [0]);
				panelInfoLabelStand2.text = Utils.ConvertTime2String(levelChange.TimeLimitPassStandard [1]);
				panelInfoLabelStand3.text = Utils.ConvertTime2String(levelChange.TimeLimitPassStandard [2]);
			}
			if (levelChange.RaceType.Id == 2) {
				panelInfoLabelStand1.text = string.Format (i18n.GetString (16), 1);
				panelInfoLabelStand2.text = string.Format (i18n.GetString (16), 2);
				panelInfoLabelStand3.text = string.Format (i18n.GetString (16), 3);

				panelStand3.gameObject.SetActive(false);
			}


			// Exactly one of the two first-play panels is shown; once the reward is obtained, the
			// hint depends on whether it was earned by playing.
			if (levelChange.IsSkillPointObtained) {
				panelFirstPlayObtained.SetActive (true);
				panelFirstPlay.SetActive (false);
				if (levelChange.IsSkillPointObtainedByPlay) {
					panelFirstPlayObtainedHint.text = i18n.GetString (112);
				} else {
					panelFirstPlayObtainedHint.text = i18n.GetString (152);
				}
			} else {
				panelFirstPlayObtained.SetActive (false);
				panelFirstPlay.SetActive (true);
			}
		}
	}

	/// <summary>
	/// After RefreshProgress(delegate), counts the countdown down by frame time. Once it reaches
	/// zero, calls the continue handler once, as if the container were clicked.
	/// </summary>
	private void Update () {
		if (waitForCountdown) {
			countdown -= Time.deltaTime;
			if(countdown <= 0) {
				waitForCountdown = false;
				// The handler is called through the container's listener rather than a stored
				// copy, so whatever handler the container holds at that moment is the one that
				// runs.
				UIEventListener.Get (container).onClick (null);
			} else {
				// While the countdown is pending, this re-writes 100% every frame, overriding any
				// later RefreshProgress(int) text.
				labelProgress.text = "LOADING... 100%";
			}
		}
	}

	/// <summary>
	/// The value is shown as given, with no clamping; for example, 42 becomes "LOADING... 42%".
	/// </summary>
	public void RefreshProgress(int progress) {
		labelProgress.text = "LOADING... " + progress + "%";
	}

	/// <summary>
	/// This replaces any earlier click handler on the container, and both paths end up invoking it,
	/// so the delegate must not be null. Award-rank races that are not normal continue at once. All
	/// other races show 100% and arm the countdown for Update.
	/// </summary>
	public void RefreshProgress(UIEventListener.VoidDelegate delClickToContinue) {
		tween.from = new Color(1,1,1,1);
		UIEventListener.Get (container).onClick = delClickToContinue;
		if (SceneConstant.isAwardRank && !RaceManager.IsNormal) {
			UIEventListener.Get (container).onClick (null);
		} else {
			labelProgress.text = "LOADING... 100%";
			waitForCountdown = true;
		}

	}
}
