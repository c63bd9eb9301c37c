using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The race's pause screens: the pause (resume, restart, quit, music and sound) and the N2O pause
/// with the three N2O packs of the shop.
/// </summary>
public static partial class Scenes
{
    static partial void AddPause(Dictionary<string, SceneRoot[]> prefabs)
    {
        prefabs["Prefab/View/NewViewPause"] = new[] { new SceneRoot("NewViewPause", "Untagged", typeof(NewPauseView), typeof(NewPauseController)) { Setup = PauseSwitches } };
        prefabs["Prefab/View/ViewN2OPause"] = new[] { new SceneRoot("ViewN2OPause", "Untagged", typeof(NewN2OPauseView), typeof(NewN2OPauseController)) { Setup = PauseN2OPacks } };
    }

    /// <summary>Each switch's on and off widgets show the on and off texts.</summary>
    private static void PauseSwitches(GameObject go)
    {
        NewPauseView view = go.GetComponent<NewPauseView>();
        view.labelBgMusicOnOn.transform.parent = view.widgetMusicOn.transform;
        view.labelBgMusicOnOff.transform.parent = view.widgetMusicOn.transform;
        view.labelBgMusicOffOn.transform.parent = view.widgetMusicOff.transform;
        view.labelBgMusicOffOff.transform.parent = view.widgetMusicOff.transform;
        view.labelSoundOnOn.transform.parent = view.widgetSoundOn.transform;
        view.labelSoundOnOff.transform.parent = view.widgetSoundOn.transform;
        view.labelSoundOffOn.transform.parent = view.widgetSoundOff.transform;
        view.labelSoundOffOff.transform.parent = view.widgetSoundOff.transform;
    }

    /// <summary>The N2O pause shows the shop's three N2O packs.</summary>
    private static void PauseN2OPacks(GameObject go)
    {
        NewN2OPauseView view = go.GetComponent<NewN2OPauseView>();
        // The view's parent is the controller beside it (its Awake says so): no blank child stands for it.
        Object.DestroyImmediate(go.transform.Find("parentController").gameObject);
        view.n2oWidget = new ItemNewStoreGoodsWidget[3];
        for (int i = 0; i < view.n2oWidget.Length; i++)
        {
            view.n2oWidget[i] = Engine.AddChild(view.panelRoot, "Pack" + i, typeof(ItemNewStoreGoodsWidget)).GetComponent<ItemNewStoreGoodsWidget>();
        }
    }
}
