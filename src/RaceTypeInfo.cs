/// <summary>
/// One kind of race, as RaceTypeInfoData builds it: its id, the mode name the loading screen puts
/// after the track name, and the rule it shows.
/// </summary>
public class RaceTypeInfo
{
    private int mId;
    private string mModeName;
    private string mDesc;

    public RaceTypeInfo(int id, string modeName, string desc)
    {
        this.mId = id;
        this.mModeName = modeName;
        this.mDesc = desc;
    }

    public int Id { get { return mId; } }
    public string ModeName { get { return mModeName; } }
    public string Desc { get { return mDesc; } }
}
