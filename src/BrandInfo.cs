/// <summary>
/// An immutable brand record that holds an id, a GID and a string id; Name calls i18n.GetString
/// with that string id on every read, so no name is cached here.
/// </summary>
public class BrandInfo
{

    private int mId;
    private int mGID;
    private int mNameStringId;

    public int Id
    {
        get
        {
            return mId;
        }
    }

    public int GID
    {
        get
        {
            return mGID;
        }
    }


    public string Name
    {
        get
        {
            return i18n.GetString(mNameStringId);
        }
    }

    public BrandInfo(int id, int gid, int stringId)
    {
        mId = id;
        mGID = gid;
        mNameStringId = stringId;
    }
}
