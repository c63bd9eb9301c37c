using System.Collections.Generic;
using UnityEngine;

public static partial class Scenes
{
    /// <summary>The highlight a tutorial step puts over a button (TutorialController.effectButtonSelected).</summary>
    public const string EffectButtonSelectedPrefab = "Prefab/Race/EffectButtonSelected";

    /// <summary>
    /// The practice levels' track scenes (stages 0 to 2) also hold the tutorial's controller,
    /// which runs on the level its code names and stays idle on the others.
    /// </summary>
    static partial void AddTutorial(Dictionary<string, SceneRoot[]> table)
    {
        table[EffectButtonSelectedPrefab] = new[] { new SceneRoot("EffectButtonSelected", "Untagged", typeof(HilightWidget)) };
        for (int stage = 0; stage < 3; stage++)
        {
            string scene = TrackInfoData.datas[stage].SceneName;
            List<SceneRoot> roots = new List<SceneRoot>(table[scene]);
            roots.Add(new SceneRoot("TutorialController", "Untagged", typeof(TutorialController)) { Setup = TutorialParts });
            table[scene] = roots.ToArray();
        }
    }

    /// <summary>
    /// The tutorial's steps, hidden until shown, in the order of the eight steps GameButton lights
    /// its buttons for: the opening talk (twice: its second look turns on the skip button), the
    /// buttons (the right turn lit), picking nitro, turning with the brake, firing nitro, turning
    /// the other way. The later steps come at distances on stage 0's road (its nitro pickups lie
    /// at 200, 750 and 1650 metres). The message box holds its texts and the coach.
    /// </summary>
    private static void TutorialParts(GameObject root)
    {
        TutorialController tc = root.GetComponent<TutorialController>();
        Object.DestroyImmediate(tc.effectButtonSelected);
        tc.effectButtonSelected = Resources.Load<GameObject>(EffectButtonSelectedPrefab);
        foreach (Component part in new Component[] { tc.spriteCoach, tc.labelMsg1, tc.labelMsg2, tc.labelMsgLast })
        {
            part.transform.parent = tc.msgBox.transform;
        }
        ViewTalk talk = Step<ViewTalk>(root, 0f);
        ViewButtons buttons = Step<ViewButtons>(root, 0f);
        ViewPickNitro pickNitro = Step<ViewPickNitro>(root, 150f);
        pickNitro.stepDistances = new[] { 150f, 700f };
        ViewTurnAdvance1 turnAdvance1 = Step<ViewTurnAdvance1>(root, 400f);
        ViewUseNitro useNitro = Step<ViewUseNitro>(root, 600f);
        ViewTurnAdvance2 turnAdvance2 = Step<ViewTurnAdvance2>(root, 900f);
        tc.views = new AbstractTutorialView[] { talk, talk, buttons, pickNitro, turnAdvance1, useNitro, turnAdvance2 };
    }

    /// <summary>A step's view, a hidden child of the controller shown from that distance on.</summary>
    private static T Step<T>(GameObject root, float distance) where T : AbstractTutorialView
    {
        GameObject go = Engine.AddChild(root, typeof(T).Name, typeof(T));
        go.SetActive(false);
        T view = go.GetComponent<T>();
        view.showDistance = distance;
        return view;
    }
}
