/// <summary>
/// The AI opponents of the levels, from AIInfoData.
/// </summary>
public class AIInfoManager
{
    public static AIInfo[] GetAIInfosByLevelId(int levelId)
    {
        return AIInfoData.datas[levelId];
    }
}
