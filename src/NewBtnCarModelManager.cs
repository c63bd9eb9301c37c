using UnityEngine;

/// <summary>
/// The buttons beside a car shown on the result screen (ShowCarModelInExam): they open with the
/// car the player taps and close with it, and offer the third gift pack. It stands for the result
/// screen in a purchase made from there (NewResultController.Retry), and its panel's parent takes
/// the reward toasts while it is up (NewResultView.ReWard2).
/// </summary>
public class NewBtnCarModelManager : AbstractController
{
    /// <summary>
    /// The third gift pack of the shop (GiftShowManager: gifts 1 to 3).
    /// </summary>
    private const int GIFT_3 = 3;

    /// <summary>
    /// The panel of buttons, shown while a car is open.
    /// </summary>
    public GameObject panelroot;

    public void SetWinOrLose(bool isWin)
    {
    }

    /// <summary>
    /// Opens the buttons for the car tapped.
    /// </summary>
    public void init(CarInfo carInfo)
    {
        panelroot.SetActive(true);
    }

    public void HideBtnPanel()
    {
        panelroot.SetActive(false);
    }

    /// <summary>
    /// Offers the third gift pack, unless it is got already.
    /// </summary>
    public void ShowGift_3()
    {
        GiftShowManager.instance.ShowGiftPopup(GIFT_3, panelroot.transform.parent.gameObject);
    }
}
