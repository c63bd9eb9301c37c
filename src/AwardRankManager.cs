/// <summary>
/// The award-rank match the player is in, and its AI opponents, as the online screens set them.
/// </summary>
public class AwardRankManager
{
    public static EntityAwardRank CurrentEntity;

    public static ResponseAIInfoQuery CurrentAIInfo;
}
