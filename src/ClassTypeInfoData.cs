/// <summary>
/// The car classes, best first; CarInfoData's fourth column is the index. The first sixteen cars
/// are of classes 2 to 5, the S, A, B and C of the garage's class filter
/// (NewTitleBarInfoWidget.SetChangeClass); the four later cars, faster still, are above S.
/// </summary>
public class ClassTypeInfoData
{
    public static readonly ClassTypeInfo[] datas = new ClassTypeInfo[]
    {
        new ClassTypeInfo(0, "SSS"),
        new ClassTypeInfo(1, "SS"),
        new ClassTypeInfo(2, "S"),
        new ClassTypeInfo(3, "A"),
        new ClassTypeInfo(4, "B"),
        new ClassTypeInfo(5, "C")
    };
}
