using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The exam ladder (ViewGrade: its title bar, the ladder of rank cards with the challenge
/// buttons, the rules list and the header) and its rank card (GradingItem, loaded by the lower-case
/// path PanGrade uses).
/// </summary>
public static partial class Scenes
{
    static partial void AddExam(List<SceneRoot> common, Dictionary<string, SceneRoot[]> prefabs)
    {
        prefabs["Prefab/View/ViewGrade"] = new[] { new SceneRoot("ViewGrade", "Untagged", typeof(PanGradeController)) { Setup = ExamLadder } };
        prefabs["prefab/component/GradingItem"] = new[] { new SceneRoot("GradingItem", "Untagged", typeof(GradeNewItem)) { Setup = ExamCard } };
    }

    /// <summary>
    /// The ladder's inspector values (the free try's cool-down of 30 minutes, as the coin shop's
    /// free video has; an EXP-coin exam of 10 EXP coins), the cards' scrolling panel with the grid
    /// that centres on a card, the challenge buttons bound to the controller under the group that
    /// shows for the next rank, and one rules row a rank, each bound to its Btn_Selected_.
    /// </summary>
    private static void ExamLadder(GameObject root)
    {
        PanGradeController controller = root.GetComponent<PanGradeController>();
        GarageTitleBar(controller.titleBar);
        controller.challengeEXPCoin = 10;

        PanGrade ladder = controller.panGrade;
        ladder.coolTime = 30f;
        ladder.itemParent.AddComponent<UIPanel>();
        ladder.itemParent.AddComponent<UIDraggablePanel>();
        ladder.grid.transform.parent = ladder.itemParent.transform;
        ladder.center = Wire(ladder.center, ladder.grid.gameObject.AddComponent<UICenterOnChild>());

        GameObject free = ladder.challengeFreeAdsButton;
        free.AddComponent<UIButton>();
        MenuBind(free, root, "Btn_ChallengeFree");
        free.transform.parent = ladder.button.transform;
        ladder.challengeFree.transform.parent = free.transform;
        ladder.countTime.transform.parent = free.transform;
        ladder.time.transform.parent = ladder.countTime.transform;
        ladder.noClick.transform.parent = free.transform;

        MenuBind(ladder.challengeButton, root, "Btn_ChallengeTicket");
        ladder.challengeButton.transform.parent = ladder.button.transform;
        ladder.ticketCoin.transform.parent = ladder.challengeButton.transform;

        MenuBind(ladder.btn_EXPCoin.gameObject, root, "Btn_ChallengeEXPCoin");
        ladder.btn_EXPCoin.transform.parent = ladder.button.transform;
        ladder.btn_EXPCointime.transform.parent = ladder.btn_EXPCoin.transform;

        PanGradeRule rules = controller.panGradeRule;
        rules.items = new GradeItem[GradeInfoData.datas.Length];
        for (int i = 0; i < rules.items.Length; i++)
        {
            GameObject row = MenuBind(rules.gameObject, "GradeItem" + i, rules.gameObject, "Btn_Selected_" + i);
            rules.items[i] = row.AddComponent<GradeItem>();
        }
    }

    /// <summary>A rank card: its rewards sit in the reward group it hides.</summary>
    private static void ExamCard(GameObject card)
    {
        GradeNewItem item = card.GetComponent<GradeNewItem>();
        item.rewardCoin.transform.parent = item.rewardobj.transform;
        item.rewardEXPCoin.transform.parent = item.rewardobj.transform;
    }
}
