/// <summary>
/// A car class. Its name makes the class icon's sprite ("Icon" + name).
/// </summary>
public class ClassTypeInfo
{
    private int mId;
    private string mClassTypeName;

    public ClassTypeInfo(int id, string classTypeName)
    {
        this.mId = id;
        this.mClassTypeName = classTypeName;
    }

    public int Id { get { return mId; } }

    public string ClassTypeName { get { return mClassTypeName; } }
}
