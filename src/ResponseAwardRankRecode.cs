using System.Collections.Generic;

/// <summary>
/// The answer to RequestUploadAwardRankRecode: the match's award list, and the server path the
/// run's replay goes to.
/// </summary>
public class ResponseAwardRankRecode : ResponseQueryBase
{
    public List<EntityAwardRankItem> awardList { get; set; }
    public string recordPath { get; set; }
}
