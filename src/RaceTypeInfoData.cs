/// <summary>
/// The race types, indexed by id. What each one asks for is read from the result rules
/// (NewResultController.AnalyzeResult), the race modes and the result table (NewResultView).
/// </summary>
public class RaceTypeInfoData
{
    /// <summary>
    /// Stars by place: 1st gives 3, 2nd 2, 3rd 1; 4th or worse fails.
    /// </summary>
    public const int RT_RACE = 0;
    /// <summary>
    /// Finish inside TimeLimitPassStandard[2] (RaceMode_TotalTime ends the race there); under [0]
    /// gives 3 stars, under [1] 2, else 1.
    /// </summary>
    public const int RT_TIME = 1;
    /// <summary>
    /// Every TimeLimitPassStandard[2] seconds the last car is knocked out (RaceMode_TimeOut); a
    /// car still running and in the top two passes.
    /// </summary>
    public const int RT_KNOCKOUT = 2;
    /// <summary>
    /// Finishing is enough, for 3 stars.
    /// </summary>
    public const int RT_FINISH = 3;
    /// <summary>
    /// Only first place passes; the others are ranked by the distance they covered.
    /// </summary>
    public const int RT_DUEL = 4;

    public static readonly RaceTypeInfo[] datas = {
        new RaceTypeInfo(RT_RACE, "Race", "Finish in the top three"),
        new RaceTypeInfo(RT_TIME, "Time Trial", "Finish before the time runs out"),
        new RaceTypeInfo(RT_KNOCKOUT, "Knockout", "The last car is knocked out each time the clock runs out. Finish in the top two"),
        new RaceTypeInfo(RT_FINISH, "Cruise", "Finish the race"),
        new RaceTypeInfo(RT_DUEL, "Duel", "Finish first. The others are ranked by the distance they covered"),
    };
}
