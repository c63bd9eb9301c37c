/*
 * Loading screen between scenes. Awake frees cached cars and materials, and flips the ShowWhat
 * preference on each visit to alternate between two backgrounds. Start unloads two atlases and
 * starts loadScene at once, loading Constant.SceneName2Load with activation held back. Once
 * loading reaches 0.9, it may lower quality and hand ClickToContinue to the view. The first click
 * plays a sound; 1.35 seconds later, StartInvoke lets the scene activate and, unless isAwardRank
 * is set, logs analytics for the selected level.
 */
using UnityEngine;
using System.Collections;

public class LoadingController : AbstractController {

    LoadingView loadingView;
    AsyncOperation async;
    public GameObject panelVideo;

    public GameObject bg1;
    public GameObject bg2;

    int progress = 0;
    bool hasClicked = false;

    // Use this for initialization
    void Awake()
    {
        ReleaseAllResources();
        loadingView = GetComponent<LoadingView>();

        if (PlayerPrefs.GetInt("ShowWhat", 0) == 0)
        {
            bg1.SetActive(true);
            bg2.SetActive(false);
            PlayerPrefs.SetInt("ShowWhat", 1);
        }
        else
        {
            bg1.SetActive(false);
            bg2.SetActive(true);
            PlayerPrefs.SetInt("ShowWhat", 0);
        }
    }

    void Start()
    {
        UMengConstant.CheckFirstIntoLoading();
        ClearAtlas();
        ShowInterstitialGiftCanceled(null);

        PlayerPrefs.SetInt("EnterGameOver", 1);
        PlayerPrefs.SetInt("N20InGame", 0);
    }

    public void Btn_yes()
    {
        ShowInterstitialGift(null);
    }

    public void Btn_No()
    {
        ShowInterstitialGiftCanceled(null);
    }

    private void ShowInterstitialGift(GameObject button)
    {
    }

    private void ShowInterstitialGiftCanceled(GameObject button)
    {
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    /// <summary>
    /// Adds 2 to the N2O count and starts a scene load.
    /// </summary>
    public void OnInterstitialGiftClosed(string msg)
    {
        GameSettings.AddCountN2O(2);
        StartCoroutine(loadScene(Constant.SceneName2Load));
    }

    protected void StartInvoke()
    {
        async.allowSceneActivation = true;
        if (!SceneConstant.isAwardRank)
        {
            UMengConstant.CheckPassEventFirstPlay(LevelInfoManager.GetSelectedLevelInfo().GID);
            UMengConstant.CheckFirstClickStart();
            UMengConstant.StartLevel("Level-" + LevelInfoManager.GetSelectedLevelInfo().Id);
        }
    }

    IEnumerator loadScene(string secenName)
    {
        yield return new WaitForEndOfFrame();
        async = Application.LoadLevelAsync(secenName);
        async.allowSceneActivation = false;
        while (true)
        {
            // While allowSceneActivation is false, Unity stops progress at 0.9, so the loop ends
            // there instead of waiting for 1.
            if (async.progress < 0.9f)
            {
                // Example: a progress of 0.45 shows as 45.
                loadingView.RefreshProgress((int) (async.progress*100));
                yield return new WaitForEndOfFrame();
            }
            else
            {
                if (QualityManager.CheckIfNeedSwitchQuality())
                {
                    QualityManager.Switch2Fastest();
                    yield return new WaitForEndOfFrame();
                }
                loadingView.RefreshProgress(ClickToContinue);
                yield return new WaitForEndOfFrame();
                break;
            }
        }
    }

    public void ClickToContinue(GameObject obj)
    {
        // hasClicked lets only the first click schedule activation.
        if (!hasClicked)
        {
            hasClicked = true;
            AudioUtil.PlaySoundEffect(loadingView.soundLoading);
            Invoke("StartInvoke", 1.35f);
        }
    }

    public override void Back(GameObject button)
    {
        Debug.Log("loading");
    }


    /// <summary>
    /// Empties the car and material factories, then forces a garbage collection before unloading
    /// unused assets, so objects just released can be freed. This also runs when the controller is
    /// destroyed.
    /// </summary>
    public static void ReleaseAllResources()
    {
        CarFacotry.RelleaseAll();
        MaterialFactory.ReleaseAll();

        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }

    public static  void ClearAtlas()
    {
        // FindObjectsOfTypeAll also returns loaded atlases that are not in the scene. Only the
        // texture and material of the two named atlases are unloaded.
        UIAtlas[] atlases = Resources.FindObjectsOfTypeAll(typeof (UIAtlas)) as UIAtlas[];

        foreach (UIAtlas atlas in atlases)
        {
            Debug.Log(atlas.name);
            if (atlas.name == "Archive Atlas" || atlas.name == "Avatar Atlas")
            {
                Resources.UnloadAsset(atlas.texture);
                Resources.UnloadAsset(atlas.spriteMaterial);
            }
        }
    }

    void OnDestroy()
    {
        ReleaseAllResources();
    }

}
