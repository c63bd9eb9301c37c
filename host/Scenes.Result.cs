using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The result screen (NewViewResult: the result with its ranking and lap tables, the new win panel
/// with its count-up, the benefit panel, the two button sets, the exam's rank-up panel, the car
/// shown after a loss and the repair panel), the car shown on it (CarModel) with its buttons
/// (newbtncarmodel, loaded by the lower-case path ShowCarModelInExam uses), and the input dialog of
/// an award-rank result.
/// </summary>
public static partial class Scenes
{
    static partial void AddResult(Dictionary<string, SceneRoot[]> prefabs)
    {
        prefabs["Prefab/View/NewViewResult"] = new[] { new SceneRoot("NewViewResult", "Untagged", typeof(NewResultController), typeof(NewResultView), typeof(GradeResult), typeof(NewPanelWinManager), typeof(ShowCarModelInExam)) { Setup = ResultScreen } };
        prefabs["Prefab/Component/CarModel"] = new[] { new SceneRoot("CarModel", "Untagged", typeof(RotateWithMouse)) { Setup = ResultCarModel } };
        prefabs["Prefab/view/newbtncarmodel"] = new[] { new SceneRoot("newbtncarmodel", "Untagged", typeof(NewBtnCarModelManager)) { Setup = root => root.GetComponent<NewBtnCarModelManager>().panelroot.SetActive(false) } };
        prefabs["Prefab/View/NewViewDialogInput"] = new[] { new SceneRoot("NewViewDialogInput", "Untagged", typeof(NewDialogInputController)) };
    }

    /// <summary>
    /// Stands in for a tween's On Finished binding made in the inspector: the tween's end calls
    /// functionName on target. The tween waits, disabled, until the code plays it.
    /// </summary>
    public sealed class TweenFinished : MonoBehaviour
    {
        [HideInInspector]
        public GameObject target;
        public string functionName;

        private void Awake()
        {
            EventDelegate.Add(GetComponent<UITweener>().onFinished, () => target.SendMessage(functionName));
        }
    }

    private static void ResultTweenFinished(UITweener tween, GameObject target, string functionName)
    {
        tween.enabled = false;
        TweenFinished finished = tween.gameObject.AddComponent<TweenFinished>();
        finished.target = target;
        finished.functionName = functionName;
    }

    /// <summary>
    /// The screen's panels sit in GradeResult's container, which an exam win swaps for the rank-up
    /// panel; each starts hidden until the result shows it. The tables get their eight rows and
    /// three lap rows (and a spare row the total takes when there are fewer laps), the stars and
    /// benefit rows their three, the win panel its three reward rows of five labels, whose EXP
    /// label sits in a holder the panel hides. The buttons bound in the inspector are the double
    /// reward (one button, the win panel's video button too), the car-model button and the
    /// rank-up panel's continue.
    /// </summary>
    private static void ResultScreen(GameObject root)
    {
        NewResultView view = root.GetComponent<NewResultView>();
        GradeResult grade = root.GetComponent<GradeResult>();
        view.showCar = Wire(view.showCar, root.GetComponent<ShowCarModelInExam>());
        GameObject container = grade.container;
        foreach (GameObject panel in new[] { view.panelResult, view.panelBenefit, view.panelSuccessButtons, view.panelButtons, view.panelButtons_normal, view.panelWinNew, view.panelWin, view.panelLose, view.panWaiting })
        {
            ResultUnder(panel, container);
            panel.SetActive(false);
        }
        grade.panelGrade.gameObject.SetActive(false);
        MenuBind(Engine.AddChild(grade.panelGrade.gameObject, "btnContinue"), root, "Continue");
        // Its tweens follow one another: the icon, then the title and rewards, then the button
        // with the rewards' count-up.
        PanGradeShowResult rankUp = grade.panelGrade;
        ResultTweenFinished(rankUp.tweenScale_Icon, rankUp.gameObject, "ShowTween_Icon");
        ResultTweenFinished(rankUp.tweenPos_Icon, rankUp.gameObject, "ShowTween_Title_Reward");
        ResultTweenFinished(rankUp.tweenPos_title, rankUp.gameObject, "ShowTween_Btn");
        foreach (UITweener tween in new UITweener[] { rankUp.tweenPos_btn, rankUp.tweenPos_reward })
        {
            tween.enabled = false;
        }
        view.repairM.gameObject.SetActive(false);
        view.repairM.repairLabel = new GameObject[0];
        view.repairM.finishLabel = new GameObject[0];

        // The result: title, time, stars, the ranking table on the left, the laps on the right.
        ResultUnder(view.labelTitle, view.panelResult);
        ResultUnder(view.labelTime, view.panelResult);
        ResultUnder(view.textRecord, view.panelResult);
        ResultUnder(view.imgPass, view.panelResult);
        ResultUnder(view.imgMatchEnd, view.panelResult);
        GameObject starBar = Engine.AddChild(view.panelResult, "StarBar");
        ResultUnder(view.panelStar, starBar);
        view.stars = ResultRow<UISprite>(view.panelStar, "Star", 3);
        foreach (Component part in new Component[] { view.stars[0], view.stars[1], view.stars[2], view.textRecord, view.imgMatchEnd })
        {
            part.gameObject.SetActive(false);
        }
        ResultUnder(view.panelResultLeft, view.panelResult);
        ResultUnder(view.panelResultRight, view.panelResult);
        view.panelResultLeft.SetActive(false);
        view.panelResultRight.SetActive(false);
        view.widgetResults = new GameObject[8];
        view.labelPlayerIndex = new UILabel[8];
        view.labelPlayerNames = new UILabel[8];
        view.labelPlayerCarNames = new UILabel[8];
        view.labelTimes = new UILabel[8];
        view.imgCarClass = new UISprite[8];
        for (int i = 0; i < 8; i++)
        {
            GameObject row = view.widgetResults[i] = Engine.AddChild(view.panelResultLeft, "Row" + i);
            view.labelPlayerIndex[i] = Engine.AddChild(row, "Index", typeof(UILabel)).GetComponent<UILabel>();
            view.labelPlayerNames[i] = Engine.AddChild(row, "Name", typeof(UILabel)).GetComponent<UILabel>();
            view.labelPlayerCarNames[i] = Engine.AddChild(row, "Car", typeof(UILabel)).GetComponent<UILabel>();
            view.labelTimes[i] = Engine.AddChild(row, "Time", typeof(UILabel)).GetComponent<UILabel>();
            view.imgCarClass[i] = Engine.AddChild(row, "Class", typeof(UISprite)).GetComponent<UISprite>();
        }
        view.widgetLabelLap = new GameObject[4];
        view.labelLap1 = new UILabel[3];
        view.labelLap2 = new UILabel[3];
        view.labelLap3 = new UILabel[3];
        for (int i = 0; i < view.widgetLabelLap.Length; i++)
        {
            GameObject row = view.widgetLabelLap[i] = Engine.AddChild(view.panelResultRight, "Lap" + i);
            row.transform.localPosition = new Vector3(0f, -40f * i, 0f);
            if (i < 3)
            {
                view.labelLap1[i] = Engine.AddChild(row, "Name", typeof(UILabel)).GetComponent<UILabel>();
                view.labelLap2[i] = Engine.AddChild(row, "Time", typeof(UILabel)).GetComponent<UILabel>();
                view.labelLap3[i] = Engine.AddChild(row, "Counts", typeof(UILabel)).GetComponent<UILabel>();
            }
        }
        ResultUnder(view.widgetLabelTotal, view.panelResultRight);
        ResultUnder(view.labelTotal, view.widgetLabelTotal);
        ResultUnder(view.labelTotalTime, view.widgetLabelTotal);
        ResultUnder(view.labelTotalRecord, view.widgetLabelTotal);
        ResultUnder(view.widgetLapMode, view.panelResultRight);
        view.labelLapMode = ResultRow<UILabel>(view.widgetLapMode, "Standard", 3);

        // The benefit panel: three reward rows, the rank badge, the level-up line.
        foreach (GameObject part in new[] { view.widgetRegularBenefit, view.widgetExamBenefit, view.labelLevelUp.gameObject, view.widgetBarge.gameObject, view.labelBenefitHint.gameObject, view.labelBenefitSkillPointGet.gameObject })
        {
            ResultUnder(part, view.panelBenefit);
        }
        view.widgetBenefit = new DrawerAnimationWidget[3];
        view.labelBenefitTitle = new UILabel[3];
        view.labelBenefitCoin = new UILabel[3];
        view.labelBenefitSkillPoint = new UILabel[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject row = Engine.AddChild(view.widgetRegularBenefit, "Benefit" + i, typeof(DrawerAnimationWidget));
            view.widgetBenefit[i] = row.GetComponent<DrawerAnimationWidget>();
            view.labelBenefitTitle[i] = Engine.AddChild(row, "Title", typeof(UILabel)).GetComponent<UILabel>();
            view.labelBenefitCoin[i] = Engine.AddChild(row, "Coin", typeof(UILabel)).GetComponent<UILabel>();
            view.labelBenefitSkillPoint[i] = Engine.AddChild(row, "SkillPoint", typeof(UILabel)).GetComponent<UILabel>();
            row.SetActive(false);
        }
        view.imgBenefitBarge = new[] { Engine.AddChild(view.widgetBarge.gameObject, "Badge", typeof(UISprite)).GetComponent<UISprite>() };
        view.widgetBarge.gameObject.SetActive(false);
        view.labelLevelUp.gameObject.SetActive(false);

        // The button sets. The win's double reward sits in the normal set, the loss's in panelLose.
        foreach (LabelButtonWidget button in new[] { view.btnContinue, view.btnRetry, view.btnUpload, view.btnVideoN20, view.btnShowBenefit })
        {
            ResultUnder(button, button == view.btnShowBenefit ? view.panelSuccessButtons : view.panelButtons);
        }
        foreach (LabelButtonWidget button in new[] { view.btnContinue_normal, view.btnRetry_normal, view.btnUpload_normal })
        {
            ResultUnder(button, view.panelButtons_normal);
        }
        view.btnContinue_normal.SetLabel(1);
        view.btnRetry_normal.SetLabel(154);
        view.btnUpload.gameObject.SetActive(false);
        view.btnUpload_normal.gameObject.SetActive(false);
        ResultUnder(view.labelOnline, view.panelBenefit);
        view.labelOnline.gameObject.SetActive(false);
        Object.DestroyImmediate(view.btnDouble_normal);
        view.btnDouble_normal = Engine.AddChild(view.panelButtons_normal, "DoubleRewards");
        MenuBind(view.btnDouble_normal, root, "Btn_DoubleReward");
        // Shown by a won level's result only.
        view.btnDouble_normal.SetActive(false);
        MenuBind(Engine.AddChild(view.panelLose, "DoubleRewards"), root, "Btn_DoubleReward");
        view.winTime = ResultRow<UILabel>(view.panelWin, "Time", 3);
        view.loseTime = ResultRow<UILabel>(view.panelLose, "Time", 3);
        ResultUnder(view.winLabelCoins, view.panelWinNew);

        // The new win panel.
        NewPanelWinManager win = root.GetComponent<NewPanelWinManager>();
        foreach (Component part in new Component[] { win.nameNO1, win.timeNO1 })
        {
            ResultUnder(part, view.panelWinNew);
        }
        ResultUnder(win._time, view.panelWinNew);
        ResultUnder(win._distance, view.panelWinNew);
        Object.DestroyImmediate(win.videoButton);
        win.videoButton = view.btnDouble_normal;
        win.starsobj = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            win.starsobj[i] = Engine.AddChild(view.panelWinNew, "WinStar" + i);
            win.starsobj[i].SetActive(false);
        }
        win.rewards = new GameObject[3];
        UILabel[][] labels = new UILabel[3][];
        string[] names = { "Title", "Coin", "CoinDouble", "EXPCoin", "EXPCoinDouble" };
        for (int i = 0; i < 3; i++)
        {
            GameObject row = win.rewards[i] = Engine.AddChild(view.panelWinNew, "Reward" + i, typeof(TweenPosition));
            GameObject exp = Engine.AddChild(row, "EXP");
            labels[i] = new UILabel[5];
            for (int j = 0; j < 5; j++)
            {
                labels[i][j] = Engine.AddChild(j == 3 ? exp : row, names[j], typeof(UILabel)).GetComponent<UILabel>();
            }
            row.SetActive(false);
        }
        win.rewardslable1 = labels[0];
        win.rewardslable2 = labels[1];
        win.rewardslable3 = labels[2];

        // The car shown after a loss, its button and the three finishers' buttons.
        ShowCarModelInExam show = view.showCar;
        // The shown cars and their buttons are made when a result shows them.
        Object.DestroyImmediate(show.carmodel);
        Object.DestroyImmediate(show.newbtnmodel);
        show.carmodel = show.newbtnmodel = null;
        show.showOneTime = 1f;
        show.showThreeTime = 1f;
        show.startValue = new Vector3[2];
        show.endValue = new Vector3[2];
        show.threeStartValue = new Vector3[6];
        show.threeEndValue = new Vector3[6];
        show.carThreeModel = new GameObject[3];
        show.winCarThreeButton = new GameObject[3];
        show.loseCarThreeButton = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            show.winCarThreeButton[i] = Engine.AddChild(view.panelWin, "Car" + i, typeof(TweenScale));
            show.loseCarThreeButton[i] = Engine.AddChild(view.panelLose, "Car" + i, typeof(TweenScale));
        }
        show.carbuttonParent.SetActive(false);
        ResultUnder(show.carButton, show.carbuttonParent);
        show.carButton.AddComponent<TweenScale>();
        MenuBind(show.carButton, root, "Btn_ExamCarOnclick");
        Engine.AddChild(show.carbuttonParent, "bg2").SetActive(false);
        ResultUnder(show.btnGiftWin, view.panelWinNew);
        ResultUnder(show.btnGiftLose, view.panelButtons_normal);
    }

    /// <summary>The car's stand: its camera, which tweens between poses and carries the car, and the camera's light.</summary>
    private static void ResultCarModel(GameObject root)
    {
        GameObject camera = Engine.AddChild(root, "CarCamera", typeof(Camera), typeof(TweenPosition), typeof(TweenRotation), typeof(CarShowWidget));
        Engine.AddChild(camera, "LightCamera", typeof(Camera));
    }

    private static void ResultUnder(Component part, GameObject parent)
    {
        ResultUnder(part.gameObject, parent);
    }

    private static void ResultUnder(GameObject part, GameObject parent)
    {
        part.transform.parent = parent.transform;
    }

    /// <summary>count children of parent, named name and a number, each carrying a T.</summary>
    private static T[] ResultRow<T>(GameObject parent, string name, int count) where T : Component
    {
        T[] row = new T[count];
        for (int i = 0; i < count; i++)
        {
            row[i] = Engine.AddChild(parent, name + i, typeof(T)).GetComponent<T>();
        }
        return row;
    }
}
