using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The main panel (ViewMain: the garage's view and controller and the main menu beside them), the
/// car list (ViewCar) and its car tiles.
/// </summary>
public static partial class Scenes
{
    static partial void AddGarage(List<SceneRoot> common, Dictionary<string, SceneRoot[]> prefabs)
    {
        prefabs["Prefab/View/ViewMain"] = new[] { new SceneRoot("ViewMain", "Untagged", typeof(PanMainView), typeof(PanMainController), typeof(NewMainView)) { Setup = GarageMainPanel } };
        prefabs["Prefab/View/ViewCar"] = new[] { new SceneRoot("ViewCar", "Untagged", typeof(CarView)) { Setup = GarageCarList } };
        prefabs["Prefab/Component/CarSelectBtn"] = new[] { new SceneRoot("CarSelectBtn", "Untagged", typeof(CarSelectBtn)) };
    }

    /// <summary>
    /// The main panel: its title bar, whose avatar button and drawer are the main menu's, the
    /// avatars to choose from, the exam button, and one button a paint.
    /// </summary>
    private static void GarageMainPanel(GameObject root)
    {
        PanMainView view = root.GetComponent<PanMainView>();
        NewMainView menu = root.GetComponent<NewMainView>();
        GarageTitleBar(view.titleBar);
        menu.btnUserInfo = Wire(menu.btnUserInfo, view.titleBar.btnUserInfo);
        menu.panelAvatar = Wire(menu.panelAvatar, view.titleBar.panelAvatar);
        menu.drawerAvatar = Wire(menu.drawerAvatar, view.titleBar.drawerAvatar);
        menu.btnExam = Wire(menu.btnExam, view.btnExam);
        // The drawer is closed until the avatar button slides it in.
        DrawerAnimationWidget drawer = view.titleBar.panelAvatar;
        drawer.positionOffSetIn = new Vector2(0, 0);
        drawer.positionOffSetOut = new Vector2(-1000, 0);
        drawer.Out();
        DrawerAvatar avatars = view.titleBar.drawerAvatar;
        avatars.transform.parent = drawer.transform;
        avatars.btnAvatars = new ImageButtonWidget[4];
        for (int i = 0; i < avatars.btnAvatars.Length; i++)
        {
            avatars.btnAvatars[i] = Engine.AddChild(avatars.gameObject, "Avatar_" + (i + 1), typeof(ImageButtonWidget)).GetComponent<ImageButtonWidget>();
        }
        view.btnPaints = new ImageButtonWidget[PaintInfoData._CAR_PAINT_MAX];
        for (int i = 0; i < view.btnPaints.Length; i++)
        {
            GameObject paint = Engine.AddChild(view.panelPaint, "PaintItem" + i, typeof(ImageButtonWidget));
            Engine.AddChild(paint, "lock");
            Engine.AddChild(paint, "select");
            view.btnPaints[i] = paint.GetComponent<ImageButtonWidget>();
        }
        // The watch and close buttons and the count are on the video panel.
        view.btnWatchVideo.transform.parent = view.panelVideo.transform;
        view.btnCloseVideo.transform.parent = view.panelVideo.transform;
        view.labelVideoTimes.transform.parent = view.panelVideo.transform;
    }

    /// <summary>The car list: its title bar; the tiles are made by the list itself.</summary>
    private static void GarageCarList(GameObject root)
    {
        GarageTitleBar(root.GetComponent<CarView>().titleBar);
    }

    /// <summary>
    /// A title bar as the prefab holds it: tagged so rewards refresh it, no popup open (the
    /// popup is what the bar opens), and its single-line button in its own row, which the bar
    /// hides on Awake.
    /// </summary>
    private static void GarageTitleBar(NewTitleBarInfoWidget titleBar)
    {
        titleBar.gameObject.tag = "TitleBarInfo";
        Object.DestroyImmediate(titleBar.popupObject);
        titleBar.popupObject = null;
        GameObject row = Engine.AddChild(titleBar.gameObject, "SingleLine");
        titleBar.btnSingleLine.transform.parent = row.transform;
    }
}
