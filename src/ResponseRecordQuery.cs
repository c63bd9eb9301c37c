using System.Collections.Generic;

/// <summary>
/// A page of a level's records, fastest first, the answer to RequestRecordQuery.
/// </summary>
public class ResponseRecordQuery : ResponseQueryBase
{
    public List<EntityRecord> recordList { get; set; }
}
