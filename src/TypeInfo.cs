/// <summary>
/// Holds an id, a GID and a string id, all set once by the constructor; TypeName looks its text up
/// through i18n on every read.
/// </summary>
public class TypeInfo
{
	private int mId;
	private int mGID;
	private int mNameStringId;
	public int Id
	{
		get
		{
			return this.mId;
		}
	}
	public int GID
	{
		get
		{
			return this.mGID;
		}
	}
	public string TypeName
	{
		get
		{
			return i18n.GetString(this.mNameStringId);
		}
	}
	public TypeInfo(int id, int gid, int nameStringId)
	{
		this.mId = id;
		this.mGID = gid;
		this.mNameStringId = nameStringId;
	}
}
