using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The menus' prefabs: daily sign-in, the coin and gift-bag shop, the N2O shop on the title bar,
/// settings, the gift popup, the hint and rank dialogs, help, service and about.
/// </summary>
public static partial class Scenes
{
    static partial void AddMenus(List<SceneRoot> common, Dictionary<string, SceneRoot[]> prefabs)
    {
        // The level-select title bar carries the N2O shop.
        SceneRoot levelSelect = common.Find(r => r.Name == "UIRoot");
        if (levelSelect != null)
        {
            levelSelect.Setup += root => MenuTitleBar(root.GetComponent<LevelView>().titleBar.gameObject, 4);
        }
        prefabs["Prefab/View/ViewSignIn"] = new[] { new SceneRoot("ViewSignIn", "Untagged", typeof(SignInView), typeof(SignInController)) { Setup = MenuSignIn } };
        prefabs["Prefab/Component/Shop"] = new[] { new SceneRoot("Shop", "Untagged", typeof(StoreCoinManager), typeof(UIPanel)) { Setup = MenuCoinShop } };
        prefabs["Prefab/View/NewViewSetting"] = new[] { new SceneRoot("NewViewSetting", "Untagged", typeof(NewSettingView), typeof(NewSettingController)) { Setup = MenuSetting } };
        prefabs["Prefab/View/ViewGift"] = new[] { new SceneRoot("ViewGift", "Untagged", typeof(GiftDialogController)) };
        prefabs["Prefab/View/NewViewDialogHint"] = new[] { new SceneRoot("NewViewDialogHint", "Untagged", typeof(NewDialogHintView), typeof(NewDialogHintController)) };
        prefabs["Prefab/View/ViewArchive"] = new[] { new SceneRoot("ViewArchive", "Untagged", typeof(DialogArchiveView)) };
        prefabs["Prefab/Component/ItemArchivement"] = new[] { new SceneRoot("ItemArchivement", "Untagged", typeof(ItemArchivementWidget)) };
        prefabs["Prefab/View/ViewHelp"] = new[] { new SceneRoot("ViewHelp", "Untagged", typeof(HelpView), typeof(HelpController)) };
        prefabs["Prefab/View/NewViewHelp"] = new[] { new SceneRoot("NewViewHelp", "Untagged", typeof(NewHelpView), typeof(NewHelpController)) };
        prefabs["Prefab/View/NewViewAbout"] = new[] { new SceneRoot("NewViewAbout", "Untagged", typeof(NewAboutController)) };
    }

    /// <summary>
    /// Stands in for a button's On Click binding made in the inspector (NGUI's UIButton.onClick):
    /// a tap calls the method functionName on target.
    /// </summary>
    public sealed class MenuClick : MonoBehaviour
    {
        // Set by the table, so no blank child is made for it.
        [HideInInspector]
        public GameObject target;
        public string functionName;

        private void Awake()
        {
            UIEventListener.Get(gameObject).onClick = Call;
        }

        /// <summary>A disabled UIButton on the object sends no click, as in NGUI.</summary>
        private void Call(GameObject button)
        {
            UIButton look = Engine.Peek<UIButton>(gameObject);
            if (look != null && !look.enabled)
            {
                return;
            }
            target.SendMessage(functionName);
        }
    }

    /// <summary>A button bound in the inspector to a method of target's scripts.</summary>
    private static GameObject MenuBind(GameObject parent, string name, GameObject target, string functionName)
    {
        GameObject button = Engine.AddChild(parent, name);
        MenuBind(button, target, functionName);
        return button;
    }

    /// <summary>An existing button of the prefab, bound in the inspector to a method of target's scripts.</summary>
    private static void MenuBind(GameObject button, GameObject target, string functionName)
    {
        MenuClick click = button.AddComponent<MenuClick>();
        click.target = target;
        click.functionName = functionName;
    }

    /// <summary>
    /// A shop's free-video button on its page, bound to functionName, holding its cool-down label
    /// and its two steps' shown and hidden marks.
    /// </summary>
    private static void MenuVideoButton(UIButton video, GameObject page, GameObject target, string functionName, UILabel coolTime, params GameObject[] steps)
    {
        MenuMoveTo(video, page);
        MenuBind(video.gameObject, target, functionName);
        MenuMoveTo(coolTime, video.gameObject);
        foreach (GameObject step in steps)
        {
            MenuMoveTo(step.transform, video.gameObject);
        }
    }

    private static void MenuMoveTo(Component part, GameObject parent)
    {
        part.transform.parent = parent.transform;
    }

    /// <summary>Seven day slots, each with its selected mark, its mask and its next-day timer.</summary>
    private static void MenuSignIn(GameObject go)
    {
        SignInView view = go.GetComponent<SignInView>();
        for (int i = 0; i < 7; i++)
        {
            GameObject day = Engine.AddChild(view.panItem, "Day" + (i + 1), typeof(ItemSignInWidget));
            Engine.AddChild(day, "ImgSelected", typeof(UISprite));
            Engine.AddChild(day, "Mask", typeof(UISprite));
            view.signItem[i] = day;
            view.signTime[i] = Engine.AddChild(day, "Time", typeof(UILabel)).GetComponent<UILabel>();
        }
        view.switchScaleArray = new[] { view.panItem.AddComponent<SwitchScaleWidget>() };
        MenuMoveTo(view.checkAutoAlert.transform, view.btnAutoAlert.gameObject);
    }

    /// <summary>
    /// The coin page (three packs and the free video, whose two steps and cool-down placeholders
    /// sit on the video button), the gift-bag page (three gifts) and the two page tabs.
    /// </summary>
    private static void MenuCoinShop(GameObject go)
    {
        StoreCoinManager shop = go.GetComponent<StoreCoinManager>();
        MenuBind(go, "TabCoin", go, "ShowCoinShop");
        MenuBind(go, "TabBag", go, "ShowBagShop");
        for (int i = 1; i <= 3; i++)
        {
            MenuBind(shop.coinShop, "BtnCoin" + i, go, "BuyCoin_" + i);
        }
        MenuVideoButton(shop.VideoButton, shop.coinShop, go, "WatchVideoCoin", shop.CoolTime, shop.Button_1, shop.Button_2, shop.Button_1_hide, shop.Button_2_hide);
        for (int i = 73; i <= 75; i++)
        {
            MenuBind(shop.bagShop, "BtnBag" + i, go, "BuyBag_" + i);
        }
        MenuMoveTo(shop.adfree.transform, shop.bagShop);
    }

    /// <summary>
    /// A title bar carries its tag, by which rewards refresh every bar's counts, and its N2O shop.
    /// </summary>
    internal static void MenuTitleBar(GameObject titleBar, int interFaceID)
    {
        titleBar.tag = "TitleBarInfo";
        MenuN2OShop(titleBar, interFaceID);
    }

    /// <summary>
    /// The N2O shop of a title bar: its panel, hidden until the bar's N2O button opens it, holds
    /// three packs, the free video and the bar's close button; interFaceID names the screen.
    /// </summary>
    private static void MenuN2OShop(GameObject titleBar, int interFaceID)
    {
        GameObject holder = Engine.AddChild(titleBar, "N2OStore", typeof(StoreN20Manager));
        StoreN20Manager store = holder.GetComponent<StoreN20Manager>();
        store.interFaceID = interFaceID;
        MenuBind(titleBar, "btnN2O", holder, "ShowN20Store");
        for (int i = 1; i <= 3; i++)
        {
            MenuBind(store.N20Shop, "BtnNitro" + i, holder, "BuyNitro_" + i);
        }
        MenuVideoButton(store.VideoButton, store.N20Shop, holder, "WatchVideoNitro", store.CoolTime, store.Button_1, store.Button_2, store.Button_1_hide, store.Button_2_hide);
        NewTitleBarInfoWidget bar = titleBar.GetComponent<NewTitleBarInfoWidget>();
        MenuMoveTo(bar.btnCloseN2OShop, store.N20Shop);
        MenuBind(bar.btnCloseN2OShop.gameObject, holder, "HideN20Store");
        store.N20Shop.SetActive(false);
    }

    /// <summary>Each setting's on and off buttons sit in its row; the pay-way row is the one the view hides.</summary>
    private static void MenuSetting(GameObject go)
    {
        NewSettingView view = go.GetComponent<NewSettingView>();
        MenuMoveTo(view.widgetSoundOn, view.widgetSound);
        MenuMoveTo(view.widgetSoundOff, view.widgetSound);
        MenuMoveTo(view.widgetMusicOn, view.widgetMusic);
        MenuMoveTo(view.widgetMusicOff, view.widgetMusic);
        MenuMoveTo(view.widgetGravityOn, view.widgetControll);
        MenuMoveTo(view.widgetGravityOff, view.widgetControll);
        MenuMoveTo(view.widgetFirstSightOn, view.widgetSight);
        MenuMoveTo(view.widgetFirstSightOff, view.widgetSight);
        MenuMoveTo(view.widgetAlipayOn, view.widgetPayway);
        MenuMoveTo(view.widgetAlipayOff, view.widgetPayway);
    }
}
