/*
 * One wealth tier: the wealth amount where it begins, a multiplier, and a string key that is
 * turned into a localized title on demand.
 */
using System.Text;

public class WealthLevel
{
    public int id;  //ID
    public int GID; //物品ID
    /// <summary>
    /// Holds an i18n string key, not the title text.
    /// </summary>
    public int name;  //称谓
    public int wealthBegin; //财富起始值
    public float multiples; //倍率

    public WealthLevel(int id, int GID, int name, int wealthBegin, float multiples)
    {
        this.id = id;
        this.GID = GID;
        this.name = name;
        this.wealthBegin = wealthBegin;
        this.multiples = multiples;
    }

    public string GetWealthName() // 获取  称号.
    {
        return i18n.GetString(name);
    }
}
