using System.Collections.Generic;

/// <summary>
/// The award-rank matches the server holds, the answer to RequestAwardRankQuery.
/// </summary>
public class ResponseAwardRankQuery : ResponseQueryBase
{
    public List<EntityAwardRank> matchList { get; set; }
}
