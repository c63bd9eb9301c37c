using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The car list (the common scene's panel 4, prefab Prefab/View/ViewCar): a tile for every car
/// (CarSelectBtn) with its price and lock, the car looked at on the 3-D display, and the way back
/// to the main panel, which then shows that car, so a locked one can be bought there.
/// </summary>
public class CarView : AbstractController
{
    /// <summary>
    /// Set by the main panel's unlock button before it opens the list: the list then opens on
    /// the first car still locked. It is cleared once read.
    /// </summary>
    public static bool toUnlock;

    /// <summary>
    /// The car the result screen recommends when it sends the player here, -1 for none.
    /// </summary>
    public static int rmdCarId = -1;

    public NewTitleBarInfoWidget titleBar;

    /// <summary>
    /// The tiles' parent.
    /// </summary>
    public GameObject grid;

    public UILabel labelCarName;

    private List<CarSelectBtn> mCarButtons = new List<CarSelectBtn>();

    private int mSelectId;

    private CommonController mCommonController;

    private static CarView instance;

    void Start()
    {
        PushView(this);
        titleBar.btnBack.SetDelegate(Back);
        titleBar.SetNeededController(this, mCommonController);
    }

    /// <summary>
    /// Builds the tiles once, named "Car" and the car's id; each opening refreshes their prices,
    /// locks and marks and shows the current car, or with toUnlock the first locked one.
    /// </summary>
    public void Init(CommonController controller)
    {
        mCommonController = controller;
        if (mCarButtons.Count == 0)
        {
            foreach (CarInfo info in CarInfoData.datas)
            {
                GameObject tile = (GameObject)Instantiate(Resources.Load("Prefab/Component/CarSelectBtn"));
                tile.name = "Car" + info.Id;
                tile.transform.parent = grid.transform;
                tile.transform.localScale = Vector3.one;
                CarSelectBtn btn = tile.GetComponent<CarSelectBtn>();
                btn.Init(this, info);
                mCarButtons.Add(btn);
            }
        }
        foreach (CarSelectBtn btn in mCarButtons)
        {
            btn.UpdateInfo();
        }

        CarInfo shown = CarInfoManager.GetCurrentCarInfo();
        if (toUnlock)
        {
            toUnlock = false;
            foreach (CarInfo info in CarInfoData.datas)
            {
                if (info.IsLocked)
                {
                    shown = info;
                    break;
                }
            }
        }
        SetSelectId(shown.Id);
        UpdateCar(shown);
        UpdateAllSelect();
    }

    /// <summary>
    /// The car looked at, which the main panel shows on the way back.
    /// </summary>
    public void SetSelectId(int carId)
    {
        mSelectId = carId;
    }

    public void UpdateCar(CarInfo info)
    {
        labelCarName.text = info.CarName;
        mCommonController.carShowWidget.ShowCar(info);
    }

    /// <summary>
    /// Marks the current car's tile.
    /// </summary>
    public void UpdateAllSelect()
    {
        foreach (CarSelectBtn btn in mCarButtons)
        {
            btn.UpdateSelect();
        }
    }

    public override void Back(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        // An open title-bar popup closes first, as on the main panel.
        if (titleBar.Btn_Back())
        {
            return;
        }
        CarInfoManager.ChangeCarById(mSelectId);
        SceneConstant.ReplaceScene(this, 4, 1);
    }

    /// <summary>
    /// Single instance, as the main panel: the first call instantiates the prefab, later ones
    /// reactivate it.
    /// </summary>
    public static void Create(CommonController commonController)
    {
        if (instance == null)
        {
            instance = (Instantiate(Resources.Load("Prefab/View/ViewCar")) as GameObject).GetComponent<CarView>();
        }
        else
        {
            instance.gameObject.SetActive(true);
        }
        instance.Init(commonController);
    }
}
