using System.Collections.Generic;

/// <summary>
/// The AI opponents of an award-rank match, the answer to RequestAIInfoQuery.
/// </summary>
public class ResponseAIInfoQuery
{
	public List<EntityAwardRankAIInfo> aiList { get; set; }
}
