/*
 * Runs the top title bar: the coin and exp-coin counters, a settings button, a user-info drawer
 * and a context button area. Settings, coin shop and avatar all open through HideOtherByType. It
 * destroys or hides the current popup and switches between the back button and the home and avatar
 * controls. The caller then records the new popupType in type and the popup in popupObject. Create
 * instantiates the bar under a panel and calls Init to supply the controllers, and
 * UpdateDataAfterGetReward refreshes the counters of every bar tagged TitleBarInfo.
 */
using UnityEngine;

public class NewTitleBarInfoWidget : AbstractWidget
{
    private const string FORMAT_MEDAL = "[ffcc00]{0:D2}[-] / {1:D2}";

    //顶部按钮
    public LabelButtonWidget btnSetting;
    public LabelButtonWidget btnBack;
    public LabelButtonWidget btnCoin;
    public LabelButtonWidget btnExpCoin;
    public LabelButtonWidget btnCloseN2OShop;
    public LabelButtonWidget btnArchivement;

    public LabelButtonWidget btnUserInfo;
    public DrawerAnimationWidget panelAvatar;
    public DrawerAvatar drawerAvatar;

    //成就数量提示
    public UILabel labelArchivementHint;

    //父物体(用来弹出弹框时候的设置中心)
    public GameObject parentPanel;

    //弹框弹出后点击返回会执行的回调
    public UIEventListener.VoidDelegate delBackToLastView;

    //[格标in关卡运动信息部分设定
    public LabelButtonWidget btnSingleLine;
    public LabelButtonWidget btnDoubleLine;
    public UILabel labelBtnTop;
    public UILabel labelBtnBottom;


    public GameObject panelClassSelect;
    public LabelButtonWidget btnS;
    public LabelButtonWidget btnA;
    public LabelButtonWidget btnB;
    public LabelButtonWidget btnC;


    public UILabel labelCoinCancel;
    public UILabel labelN2oCancel;

    public AudioClip soundMenu;

    private AbstractController parentController;
    private CommonController commonController;

    public UISprite _icon;
    public UILabel _name;

    public GameObject popupObject;
    /// <summary>
    /// Tracks the kind of popup that is open. Settings and shop also keep their object in
    /// popupObject, while icon uses the drawer panel and leaves popupObject null.
    /// </summary>
    popupType type = popupType.none;

    public enum popupType
    {
        none = 0,
        setting = 1,
        shop = 2,
        icon = 3
    }

    // 미들 에 faceId 는 어디 진입 하는지 를 record
    public int faceId;

    /// <summary>
    /// Coin labels are filled here from GameSettings, before Start. btnSetting and btnUserInfo are
    /// optional, with drawerAvatar needed whenever btnUserInfo is set. btnArchivement and
    /// btnSingleLine are required, and btnSingleLine's parent object starts deactivated.
    /// </summary>
    void Awake()
    {
        InitCoin();
        InitEXPCoin();


        if (btnSetting != null)
        {
            btnSetting.SetDelegate(ShowSetting);
        }
        if (btnUserInfo != null)
        {
            btnUserInfo.SetDelegate(ShowAvatar);
            drawerAvatar.btnClose.SetDelegate(HideAvatar);
        }
        btnArchivement.gameObject.SetActive(false);

        btnSingleLine.transform.parent.gameObject.SetActive(false);
    }

    void OnEnable(){
        // Refreshes the avatar and name on every enable, so a change made while the bar was hidden
        // shows on return. The sprite name is Avatar_ plus AvatarIndex, for example Avatar_3.
        if (_icon != null)
            _icon.spriteName = "Avatar_" + GameSettings.AvatarIndex;
        if (_name != null)
            _name.text = GameSettings.HeroName;
    }

    public override void Start()
    {
        base.Start();
        ParticleConstant.ShowEffectItemLight(btnCoin.gameObject, btnCoin.imgFG.GetComponent<UIWidget>());
        ParticleConstant.ShowEffectItemLight(btnExpCoin.gameObject, btnExpCoin.imgFG.GetComponent<UIWidget>());

    }

    private void InitEXPCoin()
    {
        btnExpCoin.SetLabel(GameSettings.CountEXPCoin.ToString());
    }
    private void InitCoin()
    {
        btnCoin.SetDelegate(ShowCoinStore);
        btnCoin.SetLabel(GameSettings.CountCoin.ToString());
        labelCoinCancel.text = i18n.GetString(4);
    }
    // 미들 首页&主界面  设置
    private void ShowSetting(GameObject button)
    {
        AudioManager.instance.PlayButtonOnClick();
        // HideOtherByType returns false when settings is already open, so a second click leaves it
        // as it is.
        if (HideOtherByType(popupType.setting))
        {
            // With faceId 5, the level info panel is hidden before the settings popup opens, and
            // ShowCoinStore does the same.
            if (faceId == 5)
            {
                LevelInfoController.instance.HideLevelInfo();
            }
            popupObject = NewSettingController.Create( BackToMainView, parentController.gameObject.transform);
            type = popupType.setting;
        }
    }
    // 미들 显示 store 首页&主界面按钮才会到这里 storeType = Coin,通常
    private void ShowCoinStore(GameObject button)
    {
        if (faceId == 5)
        {
            // 미들 退出 level info 界面里 right 部分有「教練測試」&「タイムアタック」标题，要隐藏，而且还在主面板呢。
            LevelInfoController.instance.HideLevelInfo();
        }
        ShowCoinStoreByType(StoreCoinManager.showType.coin);
    }
    // 미들 这里是 store 里的  btn 显示   store
    //가운데 여기는 store 안에 있는 버튼.  store 보여 주기
    public void ShowBagStore(GameObject button)
    {
        ShowCoinStoreByType(StoreCoinManager.showType.giftBag);
    }
    // 미들 CoinStore 框의 개始화
    private void ShowCoinStoreByType(StoreCoinManager.showType _ty)
    {
        AudioManager.instance.PlayButtonOnClick();
        if (HideOtherByType(popupType.shop))
        {
            // The shop is created under parentPanel, not under parentController, and faceId is
            // passed through. ShowBagStore reaches this same path with giftBag.
            popupObject = StoreCoinManager.CreateShop(parentPanel, _ty, faceId);
            type = popupType.shop;
        }
    }
    //semi 这个方法是消失 Other 的首页菜单头， 设置&V 币 V 符 StoreCoin ，   
    public bool HideOtherByType(popupType ty)
    {
        // Suppose the shop is open. Asking for setting destroys the shop object, shows the back
        // button and returns true, while asking for shop again returns false and changes nothing.
        // An open avatar drawer is closed through HideAvatar, which plays a second click sound.
        // Requesting icon or none hides the back button instead.
        if (popupObject != null && type == ty)
        {
            return false;
        }
        if (popupObject != null)
        {
            Destroy(popupObject);
            popupObject = null;
        }
        if (type == popupType.icon) {
            HideAvatar(null);
        }

        if (ty != popupType.icon && ty != popupType.none)
        {
            ShowBtnBack();
        }
        else {
            HideBtnBack();
        }
        return true;
    }


    private void BackToMainView(GameObject obj)
    {
    }

    // 更新金币
    public void UpdateData(GameObject obj)
    {
        // Reads the current counts from GameSettings. The GameObject argument is ignored, so the
        // method fits a UIEventListener delegate.
        btnExpCoin.SetLabel(GameSettings.CountEXPCoin.ToString());
        btnCoin.SetLabel(GameSettings.CountCoin.ToString());
    }



    private void GoBack(GameObject button)
    {
        Invoke("GoBackInvoke", 0.1f);
    }
    protected void GoBackInvoke()
    {
        parentController.PopView();
    }

    public bool Btn_Back()
    {

        // Closes only object popups (settings and shop), returning true when it did. An open
        // avatar drawer has no popupObject, so in that case it returns false.
        if (popupObject != null)
        {
            Destroy(popupObject);
            popupObject = null;
            type = popupType.none;
            return true;
        }
        return false;
    }


    // 미들 显示头像
    //mid显示头像
    private void ShowAvatar(GameObject btn)
    {
        AudioManager.instance.PlayButtonOnClick();

        // While the drawer is open, btnUserInfo is rewired to HideAvatar so the same button
        // toggles it, and HideAvatar swaps it back.
        if (HideOtherByType(popupType.icon)){
            UMengConstant.CheckFirstPersonalView();

            panelAvatar.In();
            type = popupType.icon;
            btnUserInfo.SetDelegate(HideAvatar);
        }
    }

    // 미들 隐藏头像
    private void HideAvatar(GameObject btn)
    {

        AudioManager.instance.PlayButtonOnClick();
        // Also reached from drawerAvatar's close button and from HideOtherByType. It plays a click
        // every time and resets type to none.
        panelAvatar.Out();
        type = popupType.none;
        btnUserInfo.SetDelegate(ShowAvatar);

    }

    //semi 同时显示返回按钮
    public void ShowBtnBack()
    {
        btnBack.gameObject.SetActive(true);
        //semi 同时隐藏 Home 头像标签
        if (transform.Find("ImgHome"))
        {
            transform.Find("ImgHome").gameObject.SetActive(false);
        }
        if (btnUserInfo != null)
        {
            btnUserInfo.gameObject.SetActive(false);
        }

    }

    // 미들 隐藏返回按钮
    //semi 隐藏返回按钮
    public void HideBtnBack()
    {
        btnBack.gameObject.SetActive(false);
        if (transform.Find("ImgHome"))
        {
            transform.Find("ImgHome").gameObject.SetActive(true);
        }
        if (btnUserInfo != null)
        {
            btnUserInfo.gameObject.SetActive(true);
        }
    }

    public override void OutView()
    {
        // OutView and InView shift the bar by the same 100 units in opposite directions, so
        // unpaired calls leave the bar displaced. OnBack calls InView.
        this.transform.localPosition += new Vector3(0, 100, 0);
    }
    public override void InView()
    {
        Debug.Log("InView");
        this.transform.localPosition -= new Vector3(0, 100, 0);
    }
    // semi user information back button removed， so use this method.  放回后更新
    public void OnBack(GameObject obj)
    {

        // Restores the bar's position and runs delBackToLastView if one is set. It then refreshes
        // the counters of every tagged title bar, including this one if it carries the tag.
        InView();
        if (delBackToLastView != null)
        {
            delBackToLastView(null);
        }

        UpdateDataAfterGetReward();
    }
    public void SetNeededController(AbstractController abstractController, CommonController commonController)
    {
        parentController = abstractController;
        this.commonController = commonController;
    }
    public void Init(AbstractController abstractController, CommonController commonController)
    {
        SetNeededController(abstractController, commonController);
    }
    // 룈mid 为 btnSingleLine.labelInfo 赋值  和设定触发方法    为 btnDoubleLine.labelInfo 赋值  和设定触发方法
    public void SetStateSingleLine(string label, UIEventListener.VoidDelegate delClick)
    {
        // SetStateSingleLine, SetStateDoubleLine and SetChangeClass each show one of the three
        // context controls and hide the other two. Here btnSingleLine is required, while the other
        // two are null-checked.
        btnSingleLine.gameObject.SetActive(true);
        btnSingleLine.SetLabel(label);
        btnSingleLine.SetDelegate(delClick);
        if (btnDoubleLine != null)
        {
            btnDoubleLine.gameObject.SetActive(false);
        }
        if (panelClassSelect != null)
        {
            panelClassSelect.SetActive(false);
        }
    }

    public void SetStateDoubleLine(string labelTop, string labelBottom, UIEventListener.VoidDelegate delClick)
    {
        btnDoubleLine.gameObject.SetActive(true);
        btnDoubleLine.SetDelegate(delClick);
        labelBtnTop.text = labelTop;
        labelBtnBottom.text = labelBottom;

        if (btnSingleLine != null)
            btnSingleLine.gameObject.SetActive(false);
        if (panelClassSelect != null)
        {
            panelClassSelect.SetActive(false);
        }
    }

    public UIEventListener.VoidDelegate SetChangeClass(UIEventListener.VoidDelegate delC, UIEventListener.VoidDelegate delB, UIEventListener.VoidDelegate delA, UIEventListener.VoidDelegate delS)
    {
        // The parameters come in C, B, A, S order, but each one goes to its matching button.
        panelClassSelect.SetActive(true);
        btnS.SetDelegate(delS);
        btnA.SetDelegate(delA);
        btnB.SetDelegate(delB);
        btnC.SetDelegate(delC);

        if (btnSingleLine != null)
        {
            btnSingleLine.gameObject.SetActive(false);
        }

        if (btnDoubleLine != null)
        {
            btnDoubleLine.gameObject.SetActive(false);
        }

        return OnUiUpdate;
    }

    void OnUiUpdate(GameObject obj)
    {
    }

    // 룈 static 方法   初始化方法    create 主界面顶部 ui info
    public static void Create(GameObject panelRoot, AbstractController controller, CommonController commonController)
    {
        // The bar is placed 300 units up inside panelRoot and copies that panel's local scale and
        // rotation. The instance is not returned, and UpdateDataAfterGetReward reaches bars
        // through the TitleBarInfo tag instead.
        GameObject titleBar = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/TitleBarInfo"));
        titleBar.transform.parent = panelRoot.transform;
        titleBar.transform.localPosition = new Vector3(0, 300, 0);
        titleBar.transform.localScale = panelRoot.transform.localScale;
        titleBar.transform.localEulerAngles = panelRoot.transform.localEulerAngles;
        titleBar.GetComponent<NewTitleBarInfoWidget>().Init(controller, commonController);
    }
    // voucher 更新信息 after got reward
    public static void UpdateDataAfterGetReward()
    {
        // Objects that carry the tag but have no NewTitleBarInfoWidget are skipped.
        GameObject[] titles = GameObject.FindGameObjectsWithTag("TitleBarInfo");
        if (titles != null && titles.Length > 0)
        {
            foreach (GameObject title in titles)
            {
                if (title.GetComponent<NewTitleBarInfoWidget>() != null)
                {
                    title.GetComponent<NewTitleBarInfoWidget>().UpdateData(null);
                }
            }
        }
    }
}
