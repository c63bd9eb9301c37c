using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host's scene table: for each scene, its root objects (name, tag) and the game's
/// components on each, one line a root object; and for a prefab the game loads, its one line.
/// That is all of a scene or prefab that is written. A line's Setup gives what no code makes:
/// the engine parts the scripts look up and the arrays they index. The screens' lines live in
/// the Scenes.*.cs files beside this one.
/// </summary>
public static partial class Scenes
{
    public const string First = "Logo";

    private static readonly Dictionary<string, SceneRoot[]> table = new Dictionary<string, SceneRoot[]>();

    static Scenes()
    {
        // The splash, with the screen's sleep keeper that stays for the whole run.
        table["Logo"] = new[] { new SceneRoot("Logo", "Untagged", typeof(Logo)), new SceneRoot("SleepModeManager", "Untagged", typeof(SleepModeManager)) };
        // The common menu scene.
        List<SceneRoot> common = new List<SceneRoot> {
            new SceneRoot("AdController", "Untagged", typeof(AdController)) { Setup = Tuning },
            new SceneRoot("ControllerTool", "Untagged", typeof(ControllerTool)),
            new SceneRoot("AudioManager", "Untagged", typeof(AudioManager)),
            // Settings turns the music back on through its volume tween.
            new SceneRoot("SoundBackground", "SoundBackground", typeof(AudioSource), typeof(TweenVolume)),
            new SceneRoot("GiftShowManager", "Untagged", typeof(GiftShowManager)),
            new SceneRoot("PanelRoot", "PanelRoot"),
            new SceneRoot("CommonController", "Untagged", typeof(CommonController)),
            new SceneRoot("UIRoot", "UIRoot", typeof(LevelView), typeof(LevelController)) { Setup = LevelSelect },
            new SceneRoot("LevelInfo", "Untagged", typeof(LevelInfoController)),
        };
        table["Prefab/Chapter/Itemlevel"] = new[] { new SceneRoot("Itemlevel", "Untagged", typeof(NewItemLevelWidget)) { Setup = LevelTile } };
        AddGarage(common, table);
        AddMenus(common, table);
        AddRaceStart(common, table);
        AddRace(table);
        AddTutorial(table);
        AddExam(common, table);
        AddResult(table);
        AddPause(table);
        AddOnline(common, table);
        table["TestScene"] = common.ToArray();
    }

    /// <summary>The main panel, garage and car list.</summary>
    static partial void AddGarage(List<SceneRoot> common, Dictionary<string, SceneRoot[]> prefabs);

    /// <summary>Sign-in, stores, settings, help and dialogs.</summary>
    static partial void AddMenus(List<SceneRoot> common, Dictionary<string, SceneRoot[]> prefabs);

    /// <summary>The race scenes.</summary>
    static partial void AddRace(Dictionary<string, SceneRoot[]> table);

    /// <summary>The race tutorial on the practice levels' scenes.</summary>
    static partial void AddTutorial(Dictionary<string, SceneRoot[]> table);

    /// <summary>The result screen.</summary>
    static partial void AddResult(Dictionary<string, SceneRoot[]> prefabs);

    /// <summary>Pause, N2O pause and repair.</summary>
    static partial void AddPause(Dictionary<string, SceneRoot[]> prefabs);

    /// <summary>Online: leaderboards and award rank.</summary>
    static partial void AddOnline(List<SceneRoot> common, Dictionary<string, SceneRoot[]> table);

    /// <summary>The exam ladder.</summary>
    static partial void AddExam(List<SceneRoot> common, Dictionary<string, SceneRoot[]> prefabs);

    /// <summary>The loading screen and the start of a race.</summary>
    static partial void AddRaceStart(List<SceneRoot> common, Dictionary<string, SceneRoot[]> table);

    /// <summary>
    /// The inspector's tuning on AdController that the code reads and no code sets: the free
    /// videos' 30-minute cool-down (StoreCoinManager's ResetTime), the video bags (each pays what
    /// the coin and N2O shops' video steps pay, the third both together), the best gift bag once a
    /// day, the nitro bar's length, the result's coin count-up in ten steps, and the tip for a
    /// video car whose level is not passed yet (999 stands for the level).
    /// </summary>
    private static void Tuning(GameObject go)
    {
        AdController ad = go.GetComponent<AdController>();
        ad.FreeVideoCoolTime = 30f;
        ad.videoBag = new int[] { 1000, 2, 3000, 3, 4000, 5 };
        ad.LastEnterGameTime = 24f;
        ad.n20Time = 10f;
        ad.addCount = 10f;
        ad.spaceTime = 0.1f;
        ad.videoUnlockCarToast = "Pass level 999 to unlock this car with videos";
    }

    /// <summary>The level-select screen: its scrolling chapter row, arrows, title bar and the three practice buttons.</summary>
    private static void LevelSelect(GameObject root)
    {
        LevelView view = root.GetComponent<LevelView>();
        view.levelController = Wire(view.levelController, root.GetComponent<LevelController>());
        view.commonController = Wire(view.commonController, Root("CommonController").GetComponent<CommonController>());
        view.viewScroll.AddComponent<UIPanel>();
        view.viewScroll.AddComponent<UIDraggablePanel>();
        view.itemGrid.AddComponent<UICenterOnChild>();
        view.panMain.AddComponent<SwitchWidget>();
        view.titleBar.gameObject.AddComponent<DrawerAnimationWidget>();
        // No popup is open when the screen starts.
        Object.DestroyImmediate(view.titleBar.popupObject);
        view.titleBar.popupObject = null;
        foreach (ImageButtonWidget arrow in new[] { view.imgPrev, view.imgNext })
        {
            Engine.AddChild(arrow.gameObject, "Arrow", typeof(TweenPosition), typeof(TweenAlpha));
        }
        // The title bar's single-line button sits in its own row, which the bar hides on Awake.
        GameObject row = Engine.AddChild(view.titleBar.gameObject, "SingleLine");
        view.titleBar.btnSingleLine.transform.parent = row.transform;
        view.imgLoadingArray = new[] { Engine.AddChild(view.panelRoot, "Loading") };
        view.btnPracticeMode = new PracticeMode[3];
        for (int i = 0; i < 3; i++)
        {
            GameObject button = Engine.AddChild(view.practicePanel, "Practice" + (66 + i), typeof(LabelButtonWidget), typeof(PracticeMode));
            view.btnPracticeMode[i] = button.GetComponent<PracticeMode>();
            view.btnPracticeMode[i].levelId = 66 + i;
            view.btnPracticeMode[i].levelView = Wire(view.btnPracticeMode[i].levelView, view);
        }
    }

    /// <summary>A reference to another part of the scene, in place of the blank child made for it.</summary>
    public static T Wire<T>(T blank, T part) where T : Component
    {
        Object.DestroyImmediate(blank.gameObject);
        return part;
    }

    /// <summary>A root object of the scene being built.</summary>
    public static GameObject Root(string name)
    {
        return System.Array.Find(Engine.Roots(), go => go.name == name);
    }

    /// <summary>A level tile shows up to three stars.</summary>
    private static void LevelTile(GameObject tile)
    {
        NewItemLevelWidget item = tile.GetComponent<NewItemLevelWidget>();
        item.stars = new UISprite[3];
        for (int i = 0; i < 3; i++)
        {
            item.stars[i] = Engine.AddChild(item.panelStars, "Star" + i, typeof(UISprite)).GetComponent<UISprite>();
        }
    }

    public static SceneRoot[] Get(string name)
    {
        SceneRoot[] roots;
        return table.TryGetValue(name, out roots) ? roots : null;
    }

    /// <summary>Points the engine at this table, puts in the phone's SDK stand-ins, chooses the data folder and builds the first scene.</summary>
    public static void Start(string dataPath)
    {
        Engine.SceneTable = Get;
        Phone.Install();
        Engine.Start(dataPath, First);
    }
}
