using UnityEngine;

/// <summary>
/// Opens the gift popups: a gift pack of the shop (gifts 1 to 3 are shop rows 73 to 75), bought
/// through the store, and a video bag, whose coins and N2O (AdController.videoBag) come for
/// watching a video.
/// </summary>
public class GiftShowManager : MonoBehaviour
{
    public static GiftShowManager instance;

    /// <summary>
    /// Gift n is the shop row FIRST_GIFT + n - 1.
    /// </summary>
    public const int FIRST_GIFT = 73;
    public const int VIDEO_BAG_COUNT = 3;

    void Awake()
    {
        instance = this;
    }

    private static GiftDialogController Open(GameObject parent)
    {
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/View/ViewGift"));
        if (parent == null)
        {
            parent = GameObject.FindGameObjectWithTag("PanelRoot");
        }
        if (parent != null)
        {
            go.transform.parent = parent.transform;
        }
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
        return go.GetComponent<GiftDialogController>();
    }

    /// <summary>
    /// Offers gift giftNo (1 to 3) for its price, unless it is got already.
    /// </summary>
    public void ShowGiftPopup(int giftNo, GameObject parent)
    {
        ShopInfo gift = ShopInfoData.datas[FIRST_GIFT + giftNo - 1];
        if (gift.IsGot)
        {
            return;
        }
        Open(parent).ShowGift(gift);
    }

    /// <summary>
    /// Offers video bag bag (0 to 2); -1 picks one of the three.
    /// </summary>
    public void ShowVideoBag(GameObject parent, int bag)
    {
        if (bag < 0)
        {
            bag = Random.Range(0, VIDEO_BAG_COUNT);
        }
        Open(parent).ShowVideoBag(AdController.instance.videoBag[bag * 2], AdController.instance.videoBag[bag * 2 + 1]);
    }
}
