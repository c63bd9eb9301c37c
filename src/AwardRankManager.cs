/// <summary>
/// The award-rank match the player is in, and its AI opponents, as the server gives them.
/// </summary>
public class AwardRankManager
{
    public static EntityAwardRank CurrentEntity;

    public static ResponseAIInfoQuery CurrentAIInfo;

    private static Constant.VoidObjectDelegate mDelLoaded;

    /// <summary>
    /// Takes the server's first match and then its AI opponents; delLoaded gets the last answer
    /// or the first error.
    /// </summary>
    public static void Load(Constant.VoidObjectDelegate delLoaded)
    {
        mDelLoaded = delLoaded;
        OnlineController.Instance.ListAwardRanks(OnMatches);
    }

    private static void OnMatches(object request, object response, int error)
    {
        ResponseAwardRankQuery answer = response as ResponseAwardRankQuery;
        if (error != 0 || answer.status != 0 || answer.matchList.Count == 0)
        {
            mDelLoaded(request, response, error);
            return;
        }
        CurrentEntity = answer.matchList[0];
        OnlineController.Instance.ListAIInfo(CurrentEntity.matchId.Value, OnAIInfo);
    }

    private static void OnAIInfo(object request, object response, int error)
    {
        if (error == 0)
        {
            CurrentAIInfo = (ResponseAIInfoQuery)response;
        }
        mDelLoaded(request, response, error);
    }
}
