/// <summary>
/// Holds shared constants: starting coin and N2O values, the item image name prefix with its
/// enumeration, and the continue-button sound time.
/// </summary>
public class GameData
{
	public const int VAL_INIT_COIN	= 10000;
	public const int VAL_INIT_N2O	= 5;

    public static string ITEM_IMG_PRE   = "item_";
    public enum ItemImgEnum
    {
        item_diamond    = 0,
        item_coin,
        item_gas,
        item_CAR_,
        item_n2o,
        item_dash,
        item_magnet,
        item_cross,
        IconCoin,
        IconN2O,
    }
    public const float VAL_TIME_SOUND_BTN_CONTINUE = 1f;
}
