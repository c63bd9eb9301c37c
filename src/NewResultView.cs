/*
 * Builds and animates the end-of-race result screen, then pays rewards, saves records and routes
 * the player onward. UpdateResult is the entry point. It updates counters, then takes one of three
 * paths: chapter 9 wins outside award-rank mode go to GradeResult; award-rank runs fill a lap
 * table and may upload a record; every other run scores stars, rewards and records and fills the
 * ranking tables. Reveals run as chains of Unity Invoke calls by method name, each step scheduling
 * the next after a fixed delay. Fields set in UpdateResult (starsCount, needShowBenefit,
 * needShowLevelUp, the _label totals, savedRecordTime) are read later by those steps, by
 * ShowOnlineButton and by ReWard2. Award-rank uploads run DoUploadMatchRecode, then
 * OnRequestCallback, then UploadRecodeFile, then OnUploadCallback.
 */
using System;
using UnityEngine;

/// <summary>
/// A Unity component: its public fields are serialized scene references and handlers, and the
/// per-run private fields are filled by UpdateResult.
/// </summary>
public class NewResultView : AbstractView
{
	/// <summary>
	/// Stays false until UpdateResult runs. The chapter 9 win path returns before assigning it, so
	/// there it keeps its previous value.
	/// </summary>
	public bool IsCurrentWin
	{
		get
		{
			return this.isCurrentWin;
		}
	}

	/// <summary>
	/// Awake runs before any handler can fire. delRetry and delContinue are read here, so they must
	/// be assigned before Awake; assigning them later does not rebind the buttons, because
	/// SetDelegate receives the delegate value.
	/// </summary>
	private void Awake()
	{
		this.gradeResult = base.GetComponent<GradeResult>();
		// The regular and _normal button sets share each handler, so either layout behaves the
		// same.
		this.btnRetry.SetDelegate(this.delRetry);
		this.btnRetry_normal.SetDelegate(this.delRetry);
		this.btnRetry.SetLabel(i18n.GetString(154));
		this.btnContinue.SetDelegate(this.delContinue);
		this.btnContinue_normal.SetDelegate(this.delContinue);
		this.btnVideoN20.SetDelegate(new UIEventListener.VoidDelegate(this.Btn_ShowVideoN20));
		// UpdateResult may later replace this handler with ShowPanelExamBenefit.
		this.btnShowBenefit.SetDelegate(new UIEventListener.VoidDelegate(this.ShowPanelBenefit));
		this.btnContinue.SetLabel(i18n.GetString(1));
		// In award-rank mode ShowPanelBenefit leaves the screen, which is why this button gets a
		// different label there.
		if (SceneConstant.isAwardRank)
		{
			this.btnShowBenefit.SetLabel(i18n.GetString(0));
		}
		else
		{
			this.btnShowBenefit.SetLabel(i18n.GetString(131));
		}
		this.spriteFirstPass.spriteName = i18n.GetString(640);
		this.spriteNewRecord.spriteName = i18n.GetString(641);
	}

	/// <summary>
	/// Swaps the result panels for the repair view, with the current car passed to repairM.Init
	/// first. The model removed here is the one built for a loss in UpdateResult.
	/// </summary>
	public void GoToRepair()
	{
		this.repairM.Init(CarInfoManager.GetCurrentCarInfo(), this, null);
		this.panelResult.SetActive(false);
		this.panelLose.SetActive(false);
		this.panelWinNew.SetActive(false);
		this.btnDouble_normal.SetActive(false);
		this.btnUpload.gameObject.SetActive(false);
		this.btnUpload_normal.gameObject.SetActive(false);
		// The null check makes a second call skip the model. Clearing the reference matters
		// because Unity's Destroy only takes effect at the end of the frame.
		if (this.showCar.carmodel != null)
		{
			UnityEngine.Object.Destroy(this.showCar.carmodel);
			this.showCar.carmodel = null;
			this.showCar.carbuttonParent.SetActive(false);
		}
		this.repairM.ShowRepair();
		// ShowRepair runs before state changes to repair, so anything ShowRepair reads still sees
		// the earlier state.
		this.state = OverState.repair;
	}

	/// <summary>
	/// This is the click handler for btnVideoN20; a click does nothing.
	/// </summary>
	public void Btn_ShowVideoN20(GameObject obj)
	{
	}

	/// <summary>
	/// Start runs once, after Awake and before the first frame, and reports the end of a race for
	/// the selected level's GID.
	/// </summary>
	private void Start()
	{
		UMengConstant.CheckFirstEndRace(LevelInfoManager.GetSelectedLevelInfo().GID);
	}

	/// <summary>
	/// Joins path and name with "//". If the file exists, info is appended as a new line; otherwise
	/// the file is created with info as its first line.
	/// </summary>
	private void CreateFile(string path, string name, string info)
	{
		System.IO.FileInfo fileInfo = new System.IO.FileInfo(path + "//" + name);
		System.IO.StreamWriter streamWriter;
		if (fileInfo.Exists)
		{
			streamWriter = fileInfo.AppendText();
		}
		else
		{
			streamWriter = fileInfo.CreateText();
		}
		streamWriter.WriteLine(info);
		streamWriter.Close();
		streamWriter.Dispose();
	}

	/// <summary>
	/// First step of the result reveal. Stars appear one per 0.5 s, then the left panel, the right
	/// panel after 1 s, and the buttons after 1 s more. For example, with starsCount 2: star 1 at
	/// 0.5 s, star 2 at 1.0 s, left panel at 1.5 s, right at 2.5 s, buttons at 3.5 s.
	/// </summary>
	private void StartAnimationResult()
	{
		this.panelResult.SetActive(true);
		// Award-rank mode hides panelStar, so it skips the stars.
		if (SceneConstant.isAwardRank)
		{
			// Invoke looks up methods by string name. Renaming any step in this chain breaks it
			// without a compile error.
			base.Invoke("AnimationResultLeft", 0.5f);
		}
		else if (this.starsCount == 0)
		{
			base.Invoke("AnimationResultLeft", 0.5f);
		}
		else
		{
			base.Invoke("AnimationStar1", 0.5f);
		}
	}

	/// <summary>
	/// The star steps require stars to have at least three entries. Each step either ends the chain
	/// at starsCount or shows the next star.
	/// </summary>
	protected void AnimationStar1()
	{
		this.stars[0].gameObject.SetActive(true);
		NGUITools.PlaySound(this.soundStar, NGUITools.soundVolume);
		if (this.starsCount == 1)
		{
			base.Invoke("AnimationResultLeft", 0.5f);
		}
		else
		{
			base.Invoke("AnimationStar2", 0.5f);
		}
	}

	protected void AnimationStar2()
	{
		this.stars[1].gameObject.SetActive(true);
		NGUITools.PlaySound(this.soundStar, NGUITools.soundVolume);
		if (this.starsCount == 2)
		{
			base.Invoke("AnimationResultLeft", 0.5f);
		}
		else
		{
			base.Invoke("AnimationStar3", 0.5f);
		}
	}

	protected void AnimationStar3()
	{
		this.stars[2].gameObject.SetActive(true);
		NGUITools.PlaySound(this.soundStar, NGUITools.soundVolume);
		base.Invoke("AnimationResultLeft", 0.5f);
	}

	/// <summary>
	/// Each panel step waits 1 s before the next, so the left panel, right panel and buttons appear
	/// in that fixed order.
	/// </summary>
	protected void AnimationResultLeft()
	{
		this.panelResultLeft.SetActive(true);
		base.Invoke("AnimationResultRight", 1f);
	}

	protected void AnimationResultRight()
	{
		this.panelResultRight.SetActive(true);
		base.Invoke("AnimationResultBotton", 1f);
	}

	/// <summary>
	/// Picks the button set shown at the end of the reveal. Chapter below 9 wins show panelWinNew
	/// and never start this chain, and chapter 9 wins outside award rank return before it, so the
	/// isCurrentWin branch serves the remaining wins.
	/// </summary>
	protected void AnimationResultBotton()
	{
		if (SceneConstant.isAwardRank)
		{
			this.panelSuccessButtons.SetActive(true);
		}
		else if (this.isCurrentWin)
		{
			this.panelSuccessButtons.SetActive(true);
		}
		else if (LevelInfoManager.GetSelectedLevelInfo().ChapterId != 9)
		{
			this.panelButtons_normal.SetActive(true);
			this.panelButtons.SetActive(false);
			// Level 66 leaves only the retry button. Its scale is set to one so it shows at full
			// size whatever scale it held.
			if (LevelInfoManager.GetSelectedLevelInfo().Id == 66)
			{
				this.btnUpload_normal.gameObject.SetActive(false);
				this.btnContinue_normal.gameObject.SetActive(false);
				this.btnDouble_normal.gameObject.SetActive(false);
				this.btnRetry_normal.gameObject.SetActive(true);
				this.btnRetry_normal.gameObject.transform.localScale = Vector3.one;
			}
		}
		else
		{
			this.panelButtons.SetActive(true);
			this.panelButtons_normal.SetActive(false);
			// A chapter 9 loss keeps the continue button but hides its foreground image.
			this.btnContinue.imgFG.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Runs only from AnimationBenefitBotton, when CurrentLanguage is 0. savedRecordTime was read
	/// before UpdateResult wrote RecordTime, so the comparison is old versus new. For example,
	/// saved 62.5 and stored 60.1 counts as a new record, and a saved value of 0 or less counts as
	/// new whatever the time.
	/// </summary>
	private void ShowOnlineButton()
	{
		float recordTime = LevelInfoManager.GetSelectedLevelInfo().RecordTime;
		bool isNewRecord = this.savedRecordTime <= 0f || recordTime < this.savedRecordTime;
		if (this.isCurrentWin && isNewRecord && !OnlineSettings.IsBlackUser())
		{
			this.labelLoseTop.cachedGameObject.SetActive(false);
			this.labelLoseBottom.cachedGameObject.SetActive(false);
			this.labelOnline.text = i18n.GetString(153);
			this.labelOnline.cachedGameObject.SetActive(true);
			this.btnUpload.gameObject.SetActive(true);
			this.btnUpload_normal.gameObject.SetActive(true);
			this.btnUpload.imgFG.gameObject.SetActive(true);
			this.btnContinue.imgFG.gameObject.SetActive(false);
			// Rebinding here replaces any earlier upload handler, such as the car-view handler
			// bound after a loss.
			this.btnUpload.SetDelegate(new UIEventListener.VoidDelegate(this.ShowOnlineView));
			this.btnUpload_normal.SetDelegate(new UIEventListener.VoidDelegate(this.ShowOnlineView));
		}
	}

	/// <summary>
	/// Moves the foreground highlight from upload to continue, then hands off to delViewOnline,
	/// which must be assigned or the call throws NullReferenceException.
	/// </summary>
	private void ShowOnlineView(GameObject go)
	{
		this.btnUpload.imgFG.gameObject.SetActive(false);
		this.btnContinue.imgFG.gameObject.SetActive(true);
		this.delViewOnline(go);
	}

	/// <summary>
	/// Retry target for a failed file upload. recordPath is the value OnRequestCallback stored from
	/// the server response.
	/// </summary>
	private void DoUploadMatchFile(GameObject go)
	{
		this.panWaiting.gameObject.SetActive(true);
		this.labelWaiting.text = i18n.GetString(236) + "...";
		OnlineController.Instance.UploadRecodeFile(new Constant.VoidObjectDelegate(this.OnUploadCallback), this.recordPath);
	}

	/// <summary>
	/// Cancel target in the upload error dialogs. It brings back btnShowBenefit, which the
	/// award-rank new-record path hid, so the player can leave.
	/// </summary>
	private void DoCancelMatch(GameObject go)
	{
		this.btnShowBenefit.Show();
	}

	/// <summary>
	/// The waiting panel is hidden in both outcomes. An error offers a retry through
	/// DoUploadMatchFile; success brings back btnShowBenefit.
	/// </summary>
	protected void OnUploadCallback(object request, object response, int error)
	{
		this.panWaiting.gameObject.SetActive(false);
		if (error != 0)
		{
			OnlineController.Instance.ShowErrorMessage(error, base.gameObject, new UIEventListener.VoidDelegate(this.DoUploadMatchFile), new UIEventListener.VoidDelegate(this.DoCancelMatch));
		}
		else
		{
			this.btnShowBenefit.Show();
		}
	}

	/// <summary>
	/// Handles three outcomes: a nonzero error code offers a retry of the whole record upload; a
	/// nonzero server status offers only cancel; success stores the result and then uploads the
	/// file if a path came back. The cast runs first, but the response is only dereferenced once
	/// error is 0.
	/// </summary>
	protected void OnRequestCallback(object request, object response, int error)
	{
		ResponseAwardRankRecode responseAwardRankRecode = response as ResponseAwardRankRecode;
		if (error != 0)
		{
			OnlineController.Instance.ShowErrorMessage(error, base.gameObject, new UIEventListener.VoidDelegate(this.DoUploadMatchRecode), new UIEventListener.VoidDelegate(this.DoCancelMatch));
			this.panWaiting.gameObject.SetActive(false);
		}
		else if (responseAwardRankRecode.status.Value != 0)
		{
			OnlineController.Instance.ShowErrorMessage(responseAwardRankRecode.status.Value, base.gameObject, new UIEventListener.VoidDelegate(this.DoCancelMatch), new UIEventListener.VoidDelegate(this.DoCancelMatch));
			this.panWaiting.gameObject.SetActive(false);
		}
		else
		{
			if (responseAwardRankRecode.awardList != null)
			{
				// The award list is refreshed only when the server sent one; the stored entries
				// below are written either way.
				AwardRankManager.CurrentEntity.RefershAwardList(responseAwardRankRecode.awardList);
			}
			// Each value is stored under the current match id: this run's total, the racer's car
			// GID, and the N2O and crash counts that UpdateResult took from the hero.
			EntityAwardRank.SetUserRecode(AwardRankManager.CurrentEntity.matchId.Value, this.newRecodeTime);
			EntityAwardRank.SetUserCarGid(AwardRankManager.CurrentEntity.matchId.Value, RaceManager.instance.racer.carGid);
			EntityAwardRank.SetUserN2oCount(AwardRankManager.CurrentEntity.matchId.Value, this.n2oCount);
			EntityAwardRank.SetUserCrashCount(AwardRankManager.CurrentEntity.matchId.Value, this.crashCount);
			// When a file upload follows, the waiting panel stays up and OnUploadCallback hides
			// it.
			if (responseAwardRankRecode.recordPath != null)
			{
				this.recordPath = responseAwardRankRecode.recordPath;
				OnlineController.Instance.UploadRecodeFile(new Constant.VoidObjectDelegate(this.OnUploadCallback), responseAwardRankRecode.recordPath);
			}
			else
			{
				this.panWaiting.gameObject.SetActive(false);
				this.btnShowBenefit.Show();
			}
		}
	}

	/// <summary>
	/// Sends the n2oCount, crashCount and newRecodeTime set in the award-rank branch of
	/// UpdateResult, so it must run after them. UpdateResult calls it directly when HasPopup is 1,
	/// and InputDialogConfirm calls it when the upload was deferred.
	/// </summary>
	private void DoUploadMatchRecode(GameObject go)
	{
		this.panWaiting.gameObject.SetActive(true);
		this.labelWaiting.text = i18n.GetString(236);
		OnlineController.Instance.UploadMatchRecode(new Constant.VoidObjectDelegate(this.OnRequestCallback), this.n2oCount, this.crashCount, this.newRecodeTime);
	}

	private void Back()
	{
		SceneConstant.ShowCommonScene(3);
	}

	/// <summary>
	/// In award-rank mode this button leaves the screen. Otherwise it swaps the result panel for
	/// the regular benefit panel and starts the benefit reveal.
	/// </summary>
	private void ShowPanelBenefit(GameObject btn)
	{
		if (SceneConstant.isAwardRank)
		{
			this.Back();
		}
		else
		{
			this.panelResult.SetActive(false);
			this.panelSuccessButtons.SetActive(false);
			this.widgetRegularBenefit.SetActive(true);
			this.widgetExamBenefit.SetActive(false);
			this.panelBenefit.SetActive(true);
			this.btnUpload.imgFG.gameObject.SetActive(false);
			this.StartAnimationBenefit();
		}
	}

	/// <summary>
	/// Exam variant: no reward drawers or badge, only an optional level-up line and then the
	/// buttons. With needShowLevelUp true, the level-up appears at 0.5 s and the buttons at 1.5 s;
	/// without it, the buttons appear at 0.5 s.
	/// </summary>
	private void ShowPanelExamBenefit(GameObject btn)
	{
		this.panelResult.SetActive(false);
		this.panelSuccessButtons.SetActive(false);
		this.widgetRegularBenefit.SetActive(false);
		this.widgetExamBenefit.SetActive(true);
		this.panelBenefit.SetActive(true);
		this.btnUpload.imgFG.gameObject.SetActive(false);
		float delay = 0.5f;
		if (this.needShowLevelUp)
		{
			base.Invoke("AnimationLevelUp", delay);
			delay += 1f;
		}
		base.Invoke("AnimationBenefitBotton", delay);
	}

	/// <summary>
	/// Each item that is shown pushes the later items back by 1 s, starting at 0.5 s. For example,
	/// with needShowBenefit {false, true, true} and no level-up: Benefit2 at 0.5, Benefit3 at 1.5,
	/// badge at 2.5, buttons at 3.5.
	/// </summary>
	private void StartAnimationBenefit()
	{
		float delay = 0.5f;
		if (this.needShowBenefit[0])
		{
			base.Invoke("AnimationBenefit1", delay);
			delay += 1f;
		}
		if (this.needShowBenefit[1])
		{
			base.Invoke("AnimationBenefit2", delay);
			delay += 1f;
		}
		if (this.needShowBenefit[2])
		{
			base.Invoke("AnimationBenefit3", delay);
			delay += 1f;
		}
		// The badge drawer appears whatever the flags are; only the three reward drawers and the
		// level-up line are optional.
		base.Invoke("AnimationBenefitBarge", delay);
		delay += 1f;
		if (this.needShowLevelUp)
		{
			base.Invoke("AnimationLevelUp", delay);
			delay += 1f;
		}
		base.Invoke("AnimationBenefitBotton", delay);
	}

	protected void AnimationLevelUp()
	{
		this.labelLevelUp.gameObject.SetActive(true);
	}

	protected void AnimationBenefit1()
	{
		this.widgetBenefit[0].gameObject.SetActive(true);
	}

	/// <summary>
	/// When the star drawer is the only reward drawer shown, its slide-in y offset is zeroed.
	/// UpdateResult may already have shifted the drawer offsets when the run was not a first pass.
	/// </summary>
	protected void AnimationBenefit2()
	{
		if (!this.needShowBenefit[0] && !this.needShowBenefit[2])
		{
			this.widgetBenefit[1].positionOffSetIn.y = 0f;
		}
		this.widgetBenefit[1].gameObject.SetActive(true);
	}

	protected void AnimationBenefit3()
	{
		this.widgetBenefit[2].gameObject.SetActive(true);
	}

	protected void AnimationBenefitBarge()
	{
		this.widgetBarge.gameObject.SetActive(true);
	}

	/// <summary>
	/// End of the benefit reveal. It shows the chapter's button set, the online-record button for
	/// language 0, and calls Payment.HasRMBPayPoint when the archive rank differs from the one
	/// captured in UpdateResult; the return value is not used.
	/// </summary>
	protected void AnimationBenefitBotton()
	{
		if (LevelInfoManager.GetSelectedLevelInfo().ChapterId != 9)
		{
			this.panelButtons_normal.SetActive(true);
			this.panelButtons.SetActive(false);
		}
		else
		{
			this.panelButtons.SetActive(true);
			this.panelButtons_normal.SetActive(false);
		}
		if (i18n.CurrentLanguage == 0)
		{
			this.ShowOnlineButton();
		}
		if (this.oldArchiveInfo != ArchiveInfoManager.GetCurrentArchivement())
		{
			Payment.HasRMBPayPoint(74);
		}
	}

	/// <summary>
	/// The null check and reset make repeat calls do nothing.
	/// </summary>
	private void HideGiftController(GameObject go)
	{
		if (this.giftController != null)
		{
			this.giftController.Remove();
			this.giftController = null;
		}
	}

	/// <summary>
	/// Practice levels (chapter id -1) unlock the next practice level by id. In a chapter, the next
	/// level unlocks only when the chapter's CurrentUnlockLevel equals id % 6. For example, id 14
	/// gives 2, so replaying a level behind that point unlocks nothing.
	/// </summary>
	private void UnlockNextLevel()
	{
		int id = LevelInfoManager.GetSelectedLevelInfo().Id;
		if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == -1)
		{
			LevelInfoManager.UnlockNextPractice(id);
		}
		else if (ChapterInfoData.datas[LevelInfoManager.GetSelectedLevelInfo().ChapterId].CurrentUnlockLevel == id % 6)
		{
			LevelInfoManager.UnlockNextLevel(LevelInfoManager.GetSelectedLevelInfo().ChapterId);
		}
	}

	/// <summary>
	/// Sets the car view to recommend no car (-1), sets entry 4 and hands off to delBackToCarView.
	/// </summary>
	private void BackToCarViewForUpgrade(GameObject btn)
	{
		CarView.rmdCarId = -1;
		PanMainView.entry = 4;
		this.delBackToCarView(null);
	}

	/// <summary>
	/// Recommends betterCarId, which is set on a loss to the hero's car id.
	/// </summary>
	private void BackToCarViewForBetterCar(GameObject btn)
	{
		CarView.rmdCarId = this.betterCarId;
		PanMainView.entry = 4;
		this.delBackToCarView(null);
	}

	/// <summary>
	/// Callback from the input dialog that UpdateResult opens. Confirming the after-game dialog
	/// sets HasPopup to 1, so the HasPopup == 0 check will not open it again. The deferred upload
	/// runs whether or not the player confirmed.
	/// </summary>
	private void InputDialogConfirm(GameObject go, int type, bool confirm)
	{
		if (type == ComponentConstant.UPDATE_INFO_TYPE_AFTER_GAME && confirm)
		{
			GameSettings.HasPopup = 1;
		}
		if (this.needUpload)
		{
			this.DoUploadMatchRecode(null);
		}
	}

	/// <summary>
	/// registers are shown in array order with 1-based positions, and registers[0] is read in every
	/// path, so the array must not be empty. hero.laps needs at least circles entries. star is
	/// expected to be 1 to 3 on a non-chapter-9 win.
	/// </summary>
	public void UpdateResult(bool isWin, int rank, RaceRegister hero, RaceRegister[] registers, bool isFirstPass, int star)
	{
		// The tutorial counter below 5 advances after every race except level 66, and level 66
		// advances it only on a win. The two conditions cannot both hold in one call.
		if (GameSettings.TutorialId < 5 && LevelInfoManager.GetSelectedLevelInfo().Id != 66)
		{
			GameSettings.TutorialId++;
			AdController.instance.RefreshMode();
		}
		if (LevelInfoManager.GetSelectedLevelInfo().Id == 66 && isWin)
		{
			GameSettings.TutorialId++;
			AdController.instance.RefreshMode();
		}
		RaceUIBase.sensorModeTime = 0f;
		RaceUIBase.screenModeTime = 0f;
		PlayerPrefs.SetInt("N20InGame", 0);
		// Streak counters: a loss adds to FailTimes and resets WinTimes; a win does the opposite.
		// For example, wins 3 and fails 0, then a loss, gives wins 0 and fails 1.
		if (!isWin)
		{
			PlayerInfoData.FailTimes++;
			PlayerInfoData.WinTimes = 0;
		}
		else
		{
			PlayerInfoData.FailTimes = 0;
			PlayerInfoData.WinTimes++;
		}
		string resultMessage;
		// For race type 1 the message is string 136 when registers[0] did not finish its laps or
		// took longer than TimeLimitPassStandard[2]; otherwise, and for every other type, it is
		// registers[0]'s formatted time.
		if (LevelInfoManager.GetSelectedLevelInfo().RaceType.Id == 2)
		{
			resultMessage = Utils.ConvertTime2String(registers[0].totalTime);
		}
		else if (LevelInfoManager.GetSelectedLevelInfo().RaceType.Id == 1)
		{
			if (!registers[0].isFinishedLaps || registers[0].totalTime > LevelInfoManager.GetSelectedLevelInfo().TimeLimitPassStandard[2])
			{
				resultMessage = i18n.GetString(136);
			}
			else
			{
				resultMessage = Utils.ConvertTime2String(registers[0].totalTime);
			}
		}
		else
		{
			resultMessage = Utils.ConvertTime2String(registers[0].totalTime);
		}
		// The message is stored on PanGradeShowResult.msg before the chapter 9 early return, so
		// the grade screen has it.
		PanGradeShowResult.msg = resultMessage;
		// Chapter 9 wins outside award rank are left to GradeResult. None of the code below runs:
		// no stars, rewards, record write or state change.
		if (!SceneConstant.isAwardRank && isWin && LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
		{
			this.gradeResult.Init();
			return;
		}
		this.gradeResult.ShowContainer();
		// The totals are reset for each call. In each array, slot 0 is first pass, 1 is stars and
		// 2 is record; EXP has no record slot.
		this._labelEXPCoins = 0;
		this._labelCoins = 0;
		this._labelSkillPoint = 0;
		int[] rewardCoins = new int[3];
		int[] rewardExpCoins = new int[2];
		int[] rewardSkillPoints = new int[3];
		if (SceneConstant.isAwardRank)
		{
			this.n2oCount = hero.TotalN2OFireCount;
			this.crashCount = hero.TotalCrashRoadCount;
			this.isCurrentWin = isWin;
			LevelInfo selectedLevelInfo = LevelInfoManager.GetSelectedLevelInfo();
			this.savedRecordTime = selectedLevelInfo.RecordTime;
			this.labelTime.text = Utils.ConvertTime2String(hero.totalTime);
			this.btnUpload.Hide();
			this.btnRetry.Hide();
			this.panelStar.SetActive(false);
			this.imgPass.gameObject.SetActive(false);
			this.imgMatchEnd.gameObject.SetActive(true);
			// lapTotalTime sums every positive lap time, and a lap without a positive time sets it
			// to -1, the unfinished marker that later checks test for. For example, laps of 30.2,
			// 31.0 and 29.8 give 91.0.
			RaceRegister.LapInfo[] laps = hero.laps;
			float lapTotalTime = 0f;
			// The loop runs over every lap row widget. Rows at or beyond the level's circle count
			// are hidden instead of filled.
			for (int i = 0; i < this.widgetLabelLap.Length; i++)
			{
				if (RaceManager.levelConfig.circles > i)
				{
					this.labelLap1[i].text = string.Format(i18n.GetString(133), i + 1);
					this.labelLap3[i].text = string.Format(i18n.GetString(142), laps[i].n2oFireCount, laps[i].crashRoadSideCount);
					if (laps[i].time > 0f)
					{
						this.labelLap2[i].text = Utils.ConvertTime2String(laps[i].time);
						lapTotalTime += laps[i].time;
					}
					else
					{
						if (selectedLevelInfo.RaceType.Id == 2)
						{
							this.labelLap2[i].text = i18n.GetString(135);
						}
						if (selectedLevelInfo.RaceType.Id == 1)
						{
							this.labelLap2[i].text = i18n.GetString(136);
						}
						lapTotalTime = -1f;
					}
				}
				else
				{
					this.widgetLabelLap[i].gameObject.SetActive(false);
				}
			}
			// With fewer than 3 circles, the total row moves to the position of the first hidden
			// lap row, closing the gap. For example, with 2 circles it takes row 2's position, so
			// widgetLabelLap must have an entry at index circles.
			if (RaceManager.levelConfig.circles < 3)
			{
				this.widgetLabelTotal.transform.localPosition = this.widgetLabelLap[RaceManager.levelConfig.circles].transform.localPosition;
			}
			// With HasPopup 0, the info dialog opens and its confirm callback, InputDialogConfirm,
			// finishes any upload that was deferred.
			if (GameSettings.HasPopup == 0)
			{
				ComponentConstant.CreateInputDialog(null, base.gameObject, null, i18n.GetString(215), i18n.GetString(216), GameSettings.HeroName, GameSettings.RealName, GameSettings.PhoneNumber, true, false, false, false, ComponentConstant.UPDATE_INFO_TYPE_AFTER_GAME, new UIEventListener.IntDelegate(this.InputDialogConfirm)).SetDepth(3);
			}
			// A new record means a stored record greater than 0 that this finished total beats, or
			// no stored record at all (0 or less). For example, a record of 92.4 and a total of
			// 91.0 counts as new.
			if ((selectedLevelInfo.RecordTime > lapTotalTime && lapTotalTime > 0f && selectedLevelInfo.RecordTime > 0f) || selectedLevelInfo.RecordTime <= 0f)
			{
				this.textRecord.spriteName = i18n.GetString(641);
				this.textRecord.gameObject.SetActive(true);
				this.newRecodeTime = lapTotalTime;
				// The upload starts now only if the player already filled in the dialog; otherwise
				// needUpload defers it to InputDialogConfirm.
				if (GameSettings.HasPopup == 1)
				{
					this.DoUploadMatchRecode(null);
				}
				else
				{
					this.needUpload = true;
				}
				// btnShowBenefit stays hidden until an upload succeeds or is cancelled, which
				// shows it again.
				this.btnShowBenefit.Hide();
			}
			if (lapTotalTime > 0f)
			{
				if (selectedLevelInfo.RecordTime > 0f)
				{
					// A positive difference means this run beat the record, and the format string
					// is chosen by its sign. For example, 92.4 − 91.0 = 1.40 uses string 140 with
					// "1.40"; a negative difference is negated and uses string 141.
					float recordDiff = selectedLevelInfo.RecordTime - lapTotalTime;
					if (recordDiff > 0f)
					{
						this.labelTotalTime.text = Utils.ConvertTime2String(lapTotalTime);
						this.labelTotalRecord.text = string.Format(i18n.GetString(137), Utils.ConvertTime2String(selectedLevelInfo.RecordTime)) + string.Format(i18n.GetString(140), recordDiff.ToString("f2"));
					}
					else
					{
						this.labelTotalTime.text = Utils.ConvertTime2String(lapTotalTime);
						float recordExceed = -recordDiff;
						this.labelTotalRecord.text = string.Format(i18n.GetString(137), Utils.ConvertTime2String(selectedLevelInfo.RecordTime)) + string.Format(i18n.GetString(141), recordExceed.ToString("f2"));
					}
				}
				else
				{
					this.labelTotalTime.text = Utils.ConvertTime2String(lapTotalTime);
					this.labelTotalRecord.gameObject.SetActive(false);
				}
			}
			else
			{
				if (selectedLevelInfo.RaceType.Id == 2)
				{
					this.labelTotalTime.text = i18n.GetString(135);
					this.labelTotalRecord.gameObject.SetActive(false);
				}
				if (selectedLevelInfo.RaceType.Id == 1)
				{
					this.labelTotalTime.text = i18n.GetString(136);
					this.labelTotalRecord.gameObject.SetActive(false);
				}
			}
			// Fills up to 8 ranking rows and hides the rest. The hero's row is wrapped in NGUI
			// colour markup [FFFF00]…[-]. For race type 2, rows past index 1 show string 135
			// instead of a time.
			for (int j = 0; j < 8; j++)
			{
				if (registers.Length > j)
				{
					this.widgetResults[j].SetActive(true);
					this.imgCarClass[j].spriteName = "Icon" + registers[j].vehicle.carInfo.ClassType.ClassTypeName;
					if (registers[j].vehicle.isHero)
					{
						this.labelPlayerIndex[j].text = "[FFFF00]" + (j + 1) + "[-]";
						this.labelPlayerNames[j].text = "[FFFF00]" + registers[j].vehicle.namePlayer + "[-]";
						this.labelPlayerCarNames[j].text = "[FFFF00]" + registers[j].vehicle.carName + "[-]";
						if (selectedLevelInfo.RaceType.Id == 2)
						{
							if (j > 1)
							{
								this.labelTimes[j].text = "[FFFF00]" + i18n.GetString(135) + "[-]";
							}
							else
							{
								this.labelTimes[j].text = "[FFFF00]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
							}
						}
						else if (selectedLevelInfo.RaceType.Id == 1)
						{
							// The hero's row for type 1 tests only for a negative total, while
							// other racers' rows use the finish and TimeLimitPassStandard[2] test.
							if (registers[j].totalTime < 0f)
							{
								this.labelTimes[j].text = "[FFFF00]" + i18n.GetString(136) + "[-]";
							}
							else
							{
								this.labelTimes[j].text = "[FFFF00]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
							}
						}
						else
						{
							this.labelTimes[j].text = "[FFFF00]" + Utils.ConvertTime2String(registers[j].totalTime) + "[-]";
						}
					}
					else
					{
						this.labelPlayerIndex[j].text = j + 1 + string.Empty;
						this.labelPlayerNames[j].text = registers[j].vehicle.namePlayer;
						this.labelPlayerCarNames[j].text = registers[j].vehicle.carName;
						if (selectedLevelInfo.RaceType.Id == 2)
						{
							if (j > 1)
							{
								this.labelTimes[j].text = i18n.GetString(135);
							}
							else
							{
								this.labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
							}
						}
						else if (selectedLevelInfo.RaceType.Id == 1)
						{
							if (!registers[j].isFinishedLaps || registers[j].totalTime > selectedLevelInfo.TimeLimitPassStandard[2])
							{
								this.labelTimes[j].text = i18n.GetString(136);
							}
							else
							{
								this.labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
							}
						}
						else
						{
							this.labelTimes[j].text = Utils.ConvertTime2String(registers[j].totalTime);
						}
					}
				}
				else
				{
					this.widgetResults[j].SetActive(false);
				}
			}
			for (int k = 0; k < 3; k++)
			{
				this.labelLapMode[k].gameObject.SetActive(false);
			}
			// The title uses labelTime, which was set above to the hero's total time.
			this.labelTitle.text = string.Format(i18n.GetString(143), rank, this.labelTime.text);
			this.StartAnimationResult();
		}
		else
		{
			// No sound for chapter 9 wins here, because that case returned earlier.
			if (isWin && LevelInfoManager.GetSelectedLevelInfo().ChapterId != 9)
			{
				AudioManager.instance.PlayNormalWin();
			}
			if (!isWin && LevelInfoManager.GetSelectedLevelInfo().ChapterId != 9)
			{
				AudioManager.instance.PlayNormalLose();
			}
			if (!isWin && LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
			{
				AudioManager.instance.PlayExamLose();
			}
			this.isCurrentWin = isWin;
			LevelInfo selectedLevelInfo2 = LevelInfoManager.GetSelectedLevelInfo();
			// savedRecordTime, oldArchiveInfo and id are captured before any rewards or record
			// write below, so later checks can compare before and after.
			this.savedRecordTime = selectedLevelInfo2.RecordTime;
			this.labelTotal.text = i18n.GetString(138);
			this.oldArchiveInfo = ArchiveInfoManager.GetCurrentArchivement();
			int id = ArchiveInfoManager.GetCurrentArchivement().Id;
			if (isWin)
			{
				UMengConstant.OnEvent("Pass", string.Format("{0}_PassCnt", selectedLevelInfo2.GID));
				UMengConstant.FinishLevel("Level-" + selectedLevelInfo2.Id);
				// When another archive exists (id + 1 below 9), the level-up text names the next
				// chapter if it is still locked, then appends its N2O addon. If that chapter is
				// already unlocked, only the addon is appended to the label's existing text. For
				// example, id 3 reads datas[4].
				if (id + 1 < 9)
				{
					if (ChapterInfoData.datas[id + 1].IsLocked())
					{
						this.labelLevelUp.text = string.Format(i18n.GetString(167), ChapterInfoData.datas[id + 1].NameString);
					}
					this.labelLevelUp.text += string.Format(i18n.GetString(168), ArchiveInfoData.datas[id + 1].N2OAddon);
				}
				else
				{
					this.labelLevelUp.text = string.Empty;
				}
				if (selectedLevelInfo2.ChapterId == 9)
				{
					this.btnShowBenefit.SetDelegate(new UIEventListener.VoidDelegate(this.ShowPanelExamBenefit));
				}
				else
				{
					// UnlockStars of 0 means the level has no stars stored, so these events fire
					// only until the first starred clear.
					if (selectedLevelInfo2.UnlockStars == 0)
					{
						UMengConstant.OnEvent("CarUse", string.Format("{0}_{1}", selectedLevelInfo2.GID, hero.vehicle.carInfo.GID));
						string failTimesTag;
						// Buckets the fail count: 0 to 5 becomes "00" to "05", 6 to 10 becomes
						// "10", above 10 becomes "20".
						if (selectedLevelInfo2.FailTimes <= 5)
						{
							failTimesTag = "0" + selectedLevelInfo2.FailTimes;
						}
						else if (selectedLevelInfo2.FailTimes <= 10)
						{
							failTimesTag = "10";
						}
						else
						{
							failTimesTag = "20";
						}
						UMengConstant.CheckPassEventFirstPass(selectedLevelInfo2.GID, failTimesTag);
						if (star != 0)
						{
							UMengConstant.OnEvent("Pass", string.Format("{0}_Star{1}", selectedLevelInfo2.GID, star));
						}
					}
					this.panelStar.SetActive(true);
					this.imgPass.gameObject.SetActive(false);
					// UnlockStars takes this run's star count whatever it held before, and
					// starsCount feeds the star reveal.
					selectedLevelInfo2.UnlockStars = star;
					this.starsCount = star;
					this.labelBenefitTitle[0].text = i18n.GetString(145);
					this.labelBenefitCoin[0].text = "+" + selectedLevelInfo2.FirstPassRewardCoin;
					this.labelBenefitSkillPoint[0].text = "+" + selectedLevelInfo2.FirstPassRewardSkilPoint;
					// Star rewards are read at index 3 − star, so 3 stars reads entry 0 and 1 star
					// reads entry 2; string and sprite ids use an offset of star − 1.
					this.labelBenefitTitle[1].text = i18n.GetString(146 + star - 1);
					this.labelBenefitCoin[1].text = "+" + selectedLevelInfo2.StarRewardCoin[3 - star];
					this.labelBenefitSkillPoint[1].text = "+" + selectedLevelInfo2.StarRewardSkillPoint[3 - star];
					// The star rewards are granted here. The first-pass and record rewards are
					// granted further down, after their checks.
					GameSettings.AddCountCoin(selectedLevelInfo2.StarRewardCoin[3 - star]);
					ArchiveInfoManager.AddSkillPoint(selectedLevelInfo2.StarRewardSkillPoint[3 - star]);
					this.labelBenefitTitle[2].text = i18n.GetString(149);
					this.labelBenefitCoin[2].text = "+" + selectedLevelInfo2.RecordRewardCoin;
					this.labelBenefitSkillPoint[2].text = "+" + selectedLevelInfo2.RecordRewardSkillPoint;
					this.imgHint.spriteName = i18n.GetString(637 + star - 1);
					rewardCoins[0] = selectedLevelInfo2.FirstPassRewardCoin;
					rewardCoins[1] = selectedLevelInfo2.StarRewardCoin[3 - star];
					rewardCoins[2] = selectedLevelInfo2.RecordRewardCoin;
					// EXP for the star slot depends on the count; first-pass EXP always fills slot
					// 0.
					if (star == 3)
					{
						rewardExpCoins[1] = selectedLevelInfo2.mThreeEXPCoin;
					}
					else if (star == 2)
					{
						rewardExpCoins[1] = selectedLevelInfo2.mTwoEXPCoin;
					}
					else if (star == 1)
					{
						rewardExpCoins[1] = selectedLevelInfo2.mOneEXPCoin;
					}
					rewardExpCoins[0] = selectedLevelInfo2.mFirstPassEXPCoin;
					rewardSkillPoints[0] = selectedLevelInfo2.FirstPassRewardSkilPoint;
					rewardSkillPoints[1] = selectedLevelInfo2.StarRewardSkillPoint[3 - star];
					rewardSkillPoints[2] = selectedLevelInfo2.RecordRewardSkillPoint;
					this.UnlockNextLevel();
				}
				// Scheduled for every win in this branch; ShowVideoBag itself skips chapter 9.
				base.Invoke("ShowVideoBag", AdController.instance.winVideoBagTime);
			}
			else
			{
				// The model shown on a loss is built from registers[0]'s car, and GoToRepair
				// destroys it.
				this.showCar.CreateCarModel(true, 0, registers[0].vehicle.carInfo, false);
				UMengConstant.FailLevel("Level-" + selectedLevelInfo2.Id);
				UMengConstant.OnEvent("Pass", string.Format("{0}_FailCnt", selectedLevelInfo2.GID));
				if (selectedLevelInfo2.ChapterId == 9)
				{
					this.panelStar.SetActive(false);
					this.imgPass.gameObject.SetActive(true);
					this.imgPass.spriteName = "TextFAIL";
					// A chapter 9 loss records a fail only if the current archive was not obtained
					// by exam; other chapters record one only while the level has no stars.
					if (!ArchiveInfoData.datas[id].IsObtainedByExam)
					{
						selectedLevelInfo2.Fail();
					}
				}
				else
				{
					this.panelStar.SetActive(true);
					this.imgPass.spriteName = "TextFAIL";
					if (selectedLevelInfo2.UnlockStars == 0)
					{
						selectedLevelInfo2.Fail();
					}
				}
				this.labelLoseBottom.text = i18n.GetString(162);
				// Whichever branch runs, both upload buttons are rebound to open the car view with
				// the hero's car id as the recommendation.
				if (hero.vehicle.carInfo.CurrentMaxSpeedLevel < hero.vehicle.carInfo.UpgradeInfos.Length - 1)
				{
					this.betterCarId = hero.vehicle.carId;
					this.btnUpload.SetDelegate(new UIEventListener.VoidDelegate(this.BackToCarViewForBetterCar));
					this.btnUpload_normal.SetDelegate(new UIEventListener.VoidDelegate(this.BackToCarViewForBetterCar));
				}
				else
				{
					this.betterCarId = hero.vehicle.carId;
					this.btnUpload.SetDelegate(new UIEventListener.VoidDelegate(this.BackToCarViewForBetterCar));
					this.btnUpload_normal.SetDelegate(new UIEventListener.VoidDelegate(this.BackToCarViewForBetterCar));
				}
				// Only one upload button is shown: the exam set for chapter 9, the normal set
				// otherwise.
				if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
				{
					this.btnUpload.gameObject.SetActive(true);
					this.btnVideoN20.gameObject.SetActive(false);
				}
				else
				{
					this.btnUpload_normal.gameObject.SetActive(true);
				}
			}
			// Same lap total as the award-rank branch. Here it also decides the record reward and
			// the RecordTime write.
			RaceRegister.LapInfo[] laps = hero.laps;
			float lapTotalTime = 0f;
			for (int l = 0; l < this.widgetLabelLap.Length; l++)
			{
				if (RaceManager.levelConfig.circles > l)
				{
					this.labelLap1[l].text = string.Format(i18n.GetString(133), l + 1);
					this.labelLap3[l].text = string.Format(i18n.GetString(142), laps[l].n2oFireCount, laps[l].crashRoadSideCount);
					if (laps[l].time > 0f)
					{
						this.labelLap2[l].text = Utils.ConvertTime2String(laps[l].time);
						lapTotalTime += laps[l].time;
					}
					else
					{
						if (selectedLevelInfo2.RaceType.Id == 2)
						{
							this.labelLap2[l].text = i18n.GetString(135);
						}
						if (selectedLevelInfo2.RaceType.Id == 1)
						{
							this.labelLap2[l].text = i18n.GetString(136);
						}
						lapTotalTime = -1f;
					}
				}
				else
				{
					this.widgetLabelLap[l].gameObject.SetActive(false);
				}
			}
			if (RaceManager.levelConfig.circles < 3)
			{
				this.widgetLabelTotal.transform.localPosition = this.widgetLabelLap[RaceManager.levelConfig.circles].transform.localPosition;
			}
			if (isWin && selectedLevelInfo2.ChapterId != 9)
			{
				// On a first pass the coins are granted. The skill point is granted only when the
				// level's chapter is at or above the current archive and the point was not taken
				// before; the two flags stop a replay from granting it again.
				if (isFirstPass)
				{
					GameSettings.AddCountCoin(selectedLevelInfo2.FirstPassRewardCoin);
					if (selectedLevelInfo2.ChapterId >= ArchiveInfoManager.GetCurrentArchivement().Id && !selectedLevelInfo2.IsSkillPointObtained)
					{
						selectedLevelInfo2.IsSkillPointObtained = true;
						selectedLevelInfo2.IsSkillPointObtainedByPlay = true;
						ArchiveInfoManager.AddSkillPoint(selectedLevelInfo2.FirstPassRewardSkilPoint);
						this.labelBenefitSkillPointGet.gameObject.SetActive(false);
					}
					else if (selectedLevelInfo2.IsSkillPointObtained)
					{
						this.labelBenefitSkillPoint[0].gameObject.SetActive(false);
						if (selectedLevelInfo2.IsSkillPointObtainedByPlay)
						{
							this.labelBenefitSkillPointGet.text = i18n.GetString(112);
						}
						else
						{
							this.labelBenefitSkillPointGet.text = i18n.GetString(152);
						}
					}
					else
					{
						this.labelBenefitSkillPointGet.gameObject.SetActive(false);
					}
				}
				else
				{
					// Not a first pass: each remaining drawer moves up one slot and the first-pass
					// drawer is hidden. The order matters, because drawer 2 must copy drawer 1's
					// offset before drawer 1 is overwritten.
					this.widgetBenefit[2].positionOffSetIn = this.widgetBenefit[1].positionOffSetIn;
					this.widgetBenefit[1].positionOffSetIn = this.widgetBenefit[0].positionOffSetIn;
					this.needShowBenefit[0] = false;
				}
				// Same new-record test as in award rank. Record coins and skill points are
				// granted, and the badge sprite uses the Awake ids 640 for a first pass or 641
				// otherwise.
				if ((selectedLevelInfo2.RecordTime > lapTotalTime && lapTotalTime > 0f && selectedLevelInfo2.RecordTime > 0f) || selectedLevelInfo2.RecordTime <= 0f)
				{
					GameSettings.AddCountCoin(selectedLevelInfo2.RecordRewardCoin);
					ArchiveInfoManager.AddSkillPoint(selectedLevelInfo2.RecordRewardSkillPoint);
					if (isFirstPass)
					{
						this.textRecord.spriteName = i18n.GetString(640);
					}
					else
					{
						this.textRecord.spriteName = i18n.GetString(641);
					}
					this.textRecord.gameObject.SetActive(true);
				}
				else
				{
					this.needShowBenefit[2] = false;
				}
			}
			if (lapTotalTime > 0f)
			{
				if (selectedLevelInfo2.RecordTime > 0f)
				{
					float recordDiff = selectedLevelInfo2.RecordTime - lapTotalTime;
					if (recordDiff > 0f)
					{
						this.labelTotalTime.text = Utils.ConvertTime2String(lapTotalTime);
						this.labelTotalRecord.text = string.Format(i18n.GetString(137), Utils.ConvertTime2String(selectedLevelInfo2.RecordTime)) + string.Format(i18n.GetString(140), recordDiff.ToString("f2"));
					}
					else
					{
						this.labelTotalTime.text = Utils.ConvertTime2String(lapTotalTime);
						float recordExceed = -recordDiff;
						this.labelTotalRecord.text = string.Format(i18n.GetString(137), Utils.ConvertTime2String(selectedLevelInfo2.RecordTime)) + string.Format(i18n.GetString(141), recordExceed.ToString("f2"));
					}
				}
				else
				{
					this.labelTotalTime.text = Utils.ConvertTime2String(lapTotalTime);
					this.labelTotalRecord.gameObject.SetActive(false);
				}
			}
			else
			{
				if (selectedLevelInfo2.RaceType.Id == 2)
				{
					this.labelTotalTime.text = i18n.GetString(135);
					this.labelTotalRecord.gameObject.SetActive(false);
				}
				if (selectedLevelInfo2.RaceType.Id == 1)
				{
					this.labelTotalTime.text = i18n.GetString(136);
					this.labelTotalRecord.gameObject.SetActive(false);
				}
			}
			// After this write, RecordTime holds the better of this run's finished total and the
			// record held before. savedRecordTime was read before any change and keeps the earlier
			// value, and ShowOnlineButton compares the two. That read must stay above this line, or
			// every run would compare against itself.
			selectedLevelInfo2.RecordTime = lapTotalTime;
			// Only the exact -1 marker selects the unfinished text, by race type; other race types
			// keep labelTime as it was.
			if (lapTotalTime == -1f)
			{
				if (selectedLevelInfo2.RaceType.Id == 2)
				{
					this.labelTime.text = i18n.GetString(135);
				}
				if (selectedLevelInfo2.RaceType.Id == 1)
				{
					this.labelTime.text = i18n.GetString(136);
				}
			}
			else
			{
				this.labelTime.text = Utils.ConvertTime2String(lapTotalTime);
			}
			// One row per pass standard, numbered down from the row count (with 3 rows: 3, 2, 1).
			// The difference is standard minus total: 95.0 − 91.0 = 4.0 gives "+" and the time
			// with string 20, a negative one gives "-" with string 21, and -1 gives string 136.
			if (selectedLevelInfo2.RaceType.Id == 1)
			{
				for (int m = 0; m < this.labelLapMode.Length; m++)
				{
					if (lapTotalTime == -1f)
					{
						this.labelLapMode[m].text = string.Format(i18n.GetString(139), this.labelLapMode.Length - m, Utils.ConvertTime2String(selectedLevelInfo2.TimeLimitPassStandard[m]), i18n.GetString(136));
					}
					else
					{
						float standardDiff = selectedLevelInfo2.TimeLimitPassStandard[m] - lapTotalTime;
						if (standardDiff > 0f)
						{
							string underText = "+" + Utils.ConvertTime2String(standardDiff);
							this.labelLapMode[m].text = string.Format(i18n.GetString(139), this.labelLapMode.Length - m, Utils.ConvertTime2String(selectedLevelInfo2.TimeLimitPassStandard[m]), string.Format(i18n.GetString(20), underText));
						}
						else
						{
							string overText = "-" + Utils.ConvertTime2String(-standardDiff);
							this.labelLapMode[m].text = string.Format(i18n.GetString(139), this.labelLapMode.Length - m, Utils.ConvertTime2String(selectedLevelInfo2.TimeLimitPassStandard[m]), string.Format(i18n.GetString(21), overText));
						}
					}
				}
			}
			else
			{
				this.widgetLapMode.SetActive(false);
			}
			if (isWin && selectedLevelInfo2.ChapterId != 9)
			{
				// An unchanged archive id means no rank-up. Below id 9 the hint names the next
				// archive and the points still needed, for example 500 − 320 = 180; at 9 or above
				// it shows the current points.
				if (id == ArchiveInfoManager.GetCurrentArchivement().Id)
				{
					if (id < 9)
					{
						this.labelBenefitHint.text = string.Format(i18n.GetString(166), ArchiveInfoData.datas[id + 1].ArchiveName, ArchiveInfoData.datas[id + 1].SkillPoint - ArchiveInfoManager.SkillPoint);
					}
					else
					{
						this.labelBenefitHint.text = string.Format(i18n.GetString(169), ArchiveInfoManager.SkillPoint);
					}
					this.needShowLevelUp = false;
				}
				else
				{
					this.labelBenefitHint.text = string.Format(i18n.GetString(151), ArchiveInfoManager.SkillPoint) + string.Format(i18n.GetString(165), ArchiveInfoManager.GetCurrentArchivement().ArchiveName);
					UMengConstant.OnEvent("Rank", string.Format("{0}_{1}", ArchiveInfoManager.GetCurrentArchivement().GID, selectedLevelInfo2.GID));
					UMengConstant.SetPlayerLevel(ArchiveInfoManager.GetCurrentArchivement().Id);
					this.needShowLevelUp = true;
				}
				for (int n = 0; n < this.imgBenefitBarge.Length; n++)
				{
					this.imgBenefitBarge[n].spriteName = ArchiveInfoManager.GetCurrentArchivement().Icon;
				}
				this.imgBargeLargeBackground.spriteName = ArchiveInfoManager.GetCurrentArchivement().IconLarge;
				this.imgBargeLargeForeground.spriteName = ArchiveInfoManager.GetCurrentArchivement().IconForeground;
				// After a rank-up, the chapter indexed by the current archive id is unlocked at
				// once if it is still locked.
				if (ChapterInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id].IsLocked())
				{
					ChapterInfoData.datas[ArchiveInfoManager.GetCurrentArchivement().Id].UnlockChapterImmidietly(null);
				}
			}
			// The main ranking table, with the same rules as award rank plus race type 4, which
			// shows passDistance truncated to int. The first three rows also fill winTime and
			// loseTime, so those need at least three entries.
			for (int index = 0; index < 8; index++)
			{
				if (registers.Length > index)
				{
					this.widgetResults[index].SetActive(true);
					this.imgCarClass[index].spriteName = "Icon" + registers[index].vehicle.carInfo.ClassType.ClassTypeName;
					if (registers[index].vehicle.isHero)
					{
						this.labelPlayerIndex[index].text = "[FFFF00]" + (index + 1) + "[-]";
						this.labelPlayerNames[index].text = "[FFFF00]" + registers[index].vehicle.namePlayer + "[-]";
						this.labelPlayerCarNames[index].text = "[FFFF00]" + registers[index].vehicle.carName + "[-]";
						if (selectedLevelInfo2.RaceType.Id == 2)
						{
							if (index > 1)
							{
								this.labelTimes[index].text = "[FFFF00]" + i18n.GetString(135) + "[-]";
								if (index < 3)
								{
									this.winTime[index].text = i18n.GetString(135);
									this.loseTime[index].text = i18n.GetString(135);
								}
							}
							else
							{
								this.labelTimes[index].text = "[FFFF00]" + Utils.ConvertTime2String(registers[index].totalTime) + "[-]";
								if (index < 3)
								{
									this.winTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
									this.loseTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								}
							}
						}
						else if (selectedLevelInfo2.RaceType.Id == 1)
						{
							if (registers[index].totalTime < 0f)
							{
								this.labelTimes[index].text = "[FFFF00]" + i18n.GetString(136) + "[-]";
								if (index < 3)
								{
									this.winTime[index].text = i18n.GetString(136);
									this.loseTime[index].text = i18n.GetString(136);
								}
							}
							else
							{
								this.labelTimes[index].text = "[FFFF00]" + Utils.ConvertTime2String(registers[index].totalTime) + "[-]";
								if (index < 3)
								{
									this.winTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
									this.loseTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								}
							}
						}
						else if (selectedLevelInfo2.RaceType.Id == 4)
						{
							this.labelTimes[index].text = "[FFFF00]" + ((int)registers[index].passDistance).ToString() + "[-]";
							if (index < 3)
							{
								this.winTime[index].text = ((int)registers[index].passDistance).ToString();
								this.loseTime[index].text = ((int)registers[index].passDistance).ToString();
							}
						}
						else
						{
							this.labelTimes[index].text = "[FFFF00]" + Utils.ConvertTime2String(registers[index].totalTime) + "[-]";
							if (index < 3)
							{
								this.winTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								this.loseTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
							}
						}
					}
					else
					{
						this.labelPlayerIndex[index].text = index + 1 + string.Empty;
						this.labelPlayerNames[index].text = registers[index].vehicle.namePlayer;
						this.labelPlayerCarNames[index].text = registers[index].vehicle.carName;
						if (selectedLevelInfo2.RaceType.Id == 2)
						{
							if (index > 1)
							{
								this.labelTimes[index].text = i18n.GetString(135);
								if (index < 3)
								{
									this.winTime[index].text = i18n.GetString(135);
									this.loseTime[index].text = i18n.GetString(135);
								}
							}
							else
							{
								this.labelTimes[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								if (index < 3)
								{
									this.winTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
									this.loseTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								}
							}
						}
						else if (selectedLevelInfo2.RaceType.Id == 1)
						{
							if (!registers[index].isFinishedLaps || registers[index].totalTime > selectedLevelInfo2.TimeLimitPassStandard[2])
							{
								this.labelTimes[index].text = i18n.GetString(136);
								if (index < 3)
								{
									this.winTime[index].text = i18n.GetString(136);
									this.loseTime[index].text = i18n.GetString(136);
								}
							}
							else
							{
								this.labelTimes[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								if (index < 3)
								{
									this.winTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
									this.loseTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								}
							}
						}
						else if (selectedLevelInfo2.RaceType.Id == 4)
						{
							this.labelTimes[index].text = ((int)registers[index].passDistance).ToString();
							if (index < 3)
							{
								this.winTime[index].text = ((int)registers[index].passDistance).ToString();
								this.loseTime[index].text = ((int)registers[index].passDistance).ToString();
							}
						}
						else
						{
							this.labelTimes[index].text = Utils.ConvertTime2String(registers[index].totalTime);
							if (index < 3)
							{
								this.winTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
								this.loseTime[index].text = Utils.ConvertTime2String(registers[index].totalTime);
							}
						}
					}
				}
				else
				{
					this.widgetResults[index].SetActive(false);
				}
			}
			this.labelTitle.text = string.Format(i18n.GetString(143), rank, this.labelTime.text);
			// Totals cover only the reward drawers still flagged, and the record slot adds no EXP.
			// For example, not a first pass and no record, with star coins of 50, gives
			// _labelCoins 50. The totals feed winLabelCoins and ReWard2's payout.
			if (this.needShowBenefit[0])
			{
				this._labelCoins += rewardCoins[0];
				this._labelSkillPoint += rewardSkillPoints[0];
				this._labelEXPCoins += rewardExpCoins[0];
			}
			if (this.needShowBenefit[1])
			{
				this._labelCoins += rewardCoins[1];
				this._labelSkillPoint += rewardSkillPoints[1];
				this._labelEXPCoins += rewardExpCoins[1];
			}
			if (this.needShowBenefit[2])
			{
				this._labelCoins += rewardCoins[2];
				this._labelSkillPoint += rewardSkillPoints[2];
			}
			// Chapter ids below 9 include practice (-1). Wins there skip the reveal chain:
			// panelWinNew is shown at once with the double-reward button, except on level 66.
			if (LevelInfoManager.GetSelectedLevelInfo().ChapterId < 9 && isWin)
			{
				this.panelResult.SetActive(true);
				this.panelResultLeft.SetActive(false);
				NewPanelWinManager.instance.init(selectedLevelInfo2, star, registers[0].vehicle.namePlayer, this.labelTimes[0].text);
				this.panelStar.transform.parent.gameObject.SetActive(false);
				this.panelWin.SetActive(false);
				this.panelWinNew.SetActive(true);
				this.panelSuccessButtons.SetActive(false);
				this.panelButtons.SetActive(false);
				this.panelButtons_normal.SetActive(true);
				this.panelButtons_normal.transform.Find("DoubleRewards").gameObject.SetActive(true);
				if (LevelInfoManager.GetSelectedLevelInfo().Id == 66)
				{
					this.btnDouble_normal.SetActive(false);
					this.btnRetry_normal.gameObject.SetActive(false);
				}
				this.btnUpload_normal.gameObject.SetActive(false);
				this.winLabelCoins.text = string.Empty + this._labelCoins;
			}
			else if (LevelInfoManager.GetSelectedLevelInfo().ChapterId < 9 && !isWin)
			{
				this.panelLose.SetActive(false);
				this.panelStar.transform.parent.gameObject.SetActive(false);
				this.panelButtons.SetActive(false);
				this.panelButtons_normal.SetActive(true);
				this.StartAnimationResult();
			}
			else
			{
				this.panelStar.transform.parent.gameObject.SetActive(false);
				this.StartAnimationResult();
			}
			// state becomes over only on these paths; the chapter 9 win return leaves it
			// unchanged.
			this.state = OverState.over;
			if (isWin && LevelInfoManager.GetSelectedLevelInfo().Id < 53)
			{
				PlayerPrefs.SetInt("Level_Win", 1);
			}
		}
	}

	/// <summary>
	/// Sends the stream and event calls, then shows ad VideoAd05 for the selected level, with
	/// ReWard2 as the result callback.
	/// </summary>
	public void Btn_DoubleReward()
	{
		GMGSDK.SendStreamEvent("close_doublegold", null, false);
		GMGSDK.sendFBEvent("close_doublegold");
		AdTool.ShowAdAndVideo(AdTool.AdShowType.VideoAd05, LevelInfoManager.GetSelectedLevelInfo().Id, new Action<bool, PushType, AdPlayResultCode, int>(this.ReWard2));
	}

	/// <summary>
	/// Only a completed ad (isWatched) pays out. On other results the double button stays. panelWinNew
	/// being active tells a win apart from a loss. A loss pays the level's loseCoin and shows a
	/// toast only when it is nonzero.
	/// </summary>
	public void ReWard2(bool isWatched, PushType type, AdPlayResultCode code, int ss)
	{
		if (isWatched)
		{
			// The first-pass, star and record rewards were already granted in UpdateResult, so
			// this adds the same totals again. For example, _labelCoins 150 adds 150 more coins.
			// The button is hidden first so it cannot pay twice.
			if (this.panelWinNew.activeInHierarchy)
			{
				this.panelButtons_normal.transform.Find("DoubleRewards").gameObject.SetActive(false);
				NewPanelWinManager.instance.AfterVideo();
				GameSettings.AddCountCoin(this._labelCoins);
				GameSettings.AddCountEXPCoin(this._labelEXPCoins);
				// The list is cleared first so items from an earlier toast are not shown again.
				RewardToastManager.toastItem.Clear();
				RewardToastManager.toastItem.Add(new reItem(rewardType.Coin, this._labelCoins, -1));
				if (this._labelEXPCoins > 0)
				{
					RewardToastManager.toastItem.Add(new reItem(rewardType.EXPCoin, this._labelEXPCoins, -1));
				}
				RewardToastManager.RewardToast(this.parentPan);
			}
			else
			{
				GameObject toastParent = null;
				// The loss toast attaches under the parent of NewBtnCarModelManager's panelroot
				// when one exists; otherwise the parent is null.
				if (UnityEngine.Object.FindObjectOfType<NewBtnCarModelManager>() != null)
				{
					toastParent = UnityEngine.Object.FindObjectOfType<NewBtnCarModelManager>().panelroot.transform.parent.gameObject;
				}
				this.panelLose.transform.Find("DoubleRewards").gameObject.SetActive(false);
				GameSettings.AddCountCoin(LevelInfoManager.GetSelectedLevelInfo().loseCoin);
				if (LevelInfoManager.GetSelectedLevelInfo().loseCoin != 0)
				{
					RewardToastManager.toastItem.Clear();
					RewardToastManager.toastItem.Add(new reItem(rewardType.Coin, LevelInfoManager.GetSelectedLevelInfo().loseCoin, -1));
					RewardToastManager.RewardToast(toastParent);
				}
			}
		}
	}

	/// <summary>
	/// Schedules one PlaySoundWinInvoke per entry when the sound switch is 1. For example, [0.2,
	/// 0.8] plays twice; an empty array schedules nothing.
	/// </summary>
	public void PlaySoundWin(float[] timeArray)
	{
		if (GameSettings.SoundSwitch == 1)
		{
			foreach (float time in timeArray)
			{
				base.Invoke("PlaySoundWinInvoke", time);
			}
		}
	}

	protected void PlaySoundWinInvoke()
	{
		// Each call adds a new AudioSource to this GameObject and plays it; none are removed in
		// this class.
		AudioSource audioSource = base.gameObject.AddComponent<AudioSource>();
		audioSource.playOnAwake = false;
		audioSource.Play();
	}

	/// <summary>
	/// Called by Invoke after a win with a delay of winVideoBagTime, and shows the bag under
	/// parentPan unless the level is in chapter 9.
	/// </summary>
	public void ShowVideoBag()
	{
		if (LevelInfoManager.GetSelectedLevelInfo().ChapterId != 9)
		{
			GiftShowManager.instance.ShowVideoBag(this.parentPan, -1);
		}
	}

	private const int TOTAL_COST_TIME = 400;

	/// <summary>
	/// Fetched in Awake from the same GameObject, and used by UpdateResult before anything else on
	/// it.
	/// </summary>
	private GradeResult gradeResult;

	public RepairManager repairM;

	/// <summary>
	/// Set to over at the end of UpdateResult and to repair by GoToRepair.
	/// </summary>
	public OverState state;

	/// <summary>
	/// Parent for the win toast in ReWard2 and for the video bag.
	/// </summary>
	public GameObject parentPan;

	public UISprite mask;

	public UISprite textRecord;

	public UILabel labelTitle;

	public UILabel labelTime;

	public GameObject panelStar;

	/// <summary>
	/// Needs at least three entries, one per star step.
	/// </summary>
	public UISprite[] stars;

	public UISprite imgPass;

	public GameObject panelResult;

	public GameObject panelResultLeft;

	/// <summary>
	/// The ranking arrays are indexed for 8 rows, so each needs at least 8 entries.
	/// </summary>
	public GameObject[] widgetResults;

	public UILabel[] labelPlayerIndex;

	public UILabel[] labelPlayerNames;

	public UILabel[] labelPlayerCarNames;

	public UILabel[] labelTimes;

	public UISprite[] imgCarClass;

	public GameObject panelResultRight;

	/// <summary>
	/// Lap rows. When circles is below 3, the row at index circles lends its position to the total
	/// row.
	/// </summary>
	public GameObject[] widgetLabelLap;

	public UILabel[] labelLap1;

	public UILabel[] labelLap2;

	public UILabel[] labelLap3;

	public GameObject widgetLabelTotal;

	public UILabel labelTotal;

	public UILabel labelTotalTime;

	public UILabel labelTotalRecord;

	public GameObject widgetLapMode;

	/// <summary>
	/// Its length sets the row numbering and must not exceed TimeLimitPassStandard's length.
	/// </summary>
	public UILabel[] labelLapMode;

	public GameObject panelBenefit;

	public UILabel labelHint;

	/// <summary>
	/// Set by UpdateResult on non-chapter-9 wins; both benefit reveals read it.
	/// </summary>
	public bool needShowLevelUp;

	public UILabel labelLevelUp;

	public GameObject panelSuccessButtons;

	public LabelButtonWidget btnShowBenefit;

	public GameObject panelButtons;

	public LabelButtonWidget btnContinue;

	public LabelButtonWidget btnRetry;

	public LabelButtonWidget btnUpload;

	public LabelButtonWidget btnVideoN20;

	public GameObject panelButtons_normal;

	public LabelButtonWidget btnContinue_normal;

	public LabelButtonWidget btnRetry_normal;

	public LabelButtonWidget btnUpload_normal;

	public GameObject btnDouble_normal;

	public GameObject widgetRegularBenefit;

	/// <summary>
	/// Three drawers in the same order as the reward slots: first pass, stars, record.
	/// </summary>
	public DrawerAnimationWidget[] widgetBenefit;

	public DrawerAnimationWidget widgetBarge;

	public UILabel[] labelBenefitTitle;

	public UISprite[] imgBenefitBarge;

	public UILabel[] labelBenefitCoin;

	public UILabel[] labelBenefitSkillPoint;

	public UISprite imgHint;

	public UISprite imgBargeLargeBackground;

	public UISprite imgBargeLargeForeground;

	public UILabel labelBenefitHint;

	public UILabel labelBenefitSkillPointGet;

	public UILabel labelArchive;

	public GameObject widgetExamBenefit;

	public UILabel labelExamArchive;

	public UISprite imgArchive;

	public UISprite imgExamBargeBackground;

	public UISprite imgExamBargeForeground;

	public AudioClip soundStar;

	/// <summary>
	/// The handlers are assigned from outside this class; delRetry and delContinue must be set
	/// before Awake.
	/// </summary>
	public UIEventListener.VoidDelegate delShowBenefit;

	public UIEventListener.VoidDelegate delUpload;

	public UIEventListener.VoidDelegate delReturnToLevel;

	public UIEventListener.VoidDelegate delContinue;

	public UIEventListener.VoidDelegate delRetry;

	public UIEventListener.VoidDelegate delBackToCarView;

	public UIEventListener.VoidDelegate delViewOnline;

	/// <summary>
	/// Number of stars the reveal shows; assigned only on non-chapter-9 wins.
	/// </summary>
	private int starsCount;

	public UILabel labelLoseTop;

	public UILabel labelLoseBottom;

	public UILabel labelOnline;

	public UISprite imgMatchEnd;

	public GameObject panWaiting;

	public UILabel labelWaiting;

	/// <summary>
	/// Award-rank total sent by DoUploadMatchRecode and stored by OnRequestCallback.
	/// </summary>
	private float newRecodeTime;

	private int n2oCount;

	private int crashCount;

	/// <summary>
	/// Server-given file path, kept so DoUploadMatchFile can retry.
	/// </summary>
	private string recordPath;

	/// <summary>
	/// Set when a new award-rank record must wait for the info dialog.
	/// </summary>
	private bool needUpload;

	private int costedTime;

	private int betterCarId;

	private bool isCurrentWin;

	/// <summary>
	/// RecordTime read before UpdateResult overwrites it; ShowOnlineButton compares against it.
	/// </summary>
	private float savedRecordTime;

	/// <summary>
	/// Archive before rewards; AnimationBenefitBotton compares it with the current archive.
	/// </summary>
	private ArchiveInfo oldArchiveInfo;

	public UISprite spriteNewRecord;

	public UISprite spriteFirstPass;

	private GiftDialogController giftController;

	/// <summary>
	/// Serialized, so inspector values replace this initializer. Methods in this class only ever
	/// clear entries.
	/// </summary>
	public bool[] needShowBenefit = new bool[]
	{
		true,
		true,
		true
	};

	public ShowCarModelInExam showCar;

	public GameObject panelWin;

	/// <summary>
	/// winTime and loseTime are filled for the top three rows.
	/// </summary>
	public UILabel[] winTime;

	public UILabel[] winPlayerName;

	public UILabel[] winCarName;

	public GameObject panelLose;

	public UILabel[] loseTime;

	public UILabel[] losePlayerName;

	public UILabel[] loseCarName;

	public UILabel winLabelCoins;

	public UILabel winLabelSkillPoint;

	public UILabel loseLabelCoins;

	public UILabel loseLabelSkillPoint;

	/// <summary>
	/// ReWard2 uses whether this panel is active to tell a win from a loss.
	/// </summary>
	public GameObject panelWinNew;

	/// <summary>
	/// Totals of the shown rewards, rebuilt by each UpdateResult and paid again by ReWard2.
	/// </summary>
	private int _labelEXPCoins;

	private int _labelCoins;

	private int _labelSkillPoint;
}
