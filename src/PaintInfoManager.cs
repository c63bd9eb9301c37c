/// <summary>
/// The paints of PaintInfoData.
/// </summary>
public class PaintInfoManager
{
    public static PaintInfo GetPaintInfoById(int paintId)
    {
        return PaintInfoData.datas[paintId];
    }
}
