/// <summary>
/// The driver ranks, lowest first; each entry's id is its index and rank n opens chapter n, so
/// rank 0 is where every player starts. The ranks are military ones, as the role table's rank
/// column says (RoleInfoData, ranks 2 to 9). Ranks 1 to 12 are also won in the twelve exams, exam n
/// giving rank n (LoadingView). SkillPoint rises strictly: a player holds the last
/// rank whose SkillPoint is not above his points.
/// </summary>
public class ArchiveInfoData
{
    public static readonly ArchiveInfo[] datas = new ArchiveInfo[]
    {
        new ArchiveInfo(0, 23001, "Recruit",    0,    0, "Barge0", "BargeLarge0", "BargeFore0"),
        new ArchiveInfo(1, 23002, "Private",    100,  1, "Barge1", "BargeLarge1", "BargeFore1"),
        new ArchiveInfo(2, 23003, "Corporal",   250,  2, "Barge2", "BargeLarge2", "BargeFore2"),
        new ArchiveInfo(3, 23004, "Sergeant",   450,  3, "Barge3", "BargeLarge3", "BargeFore3"),
        new ArchiveInfo(4, 23005, "Lieutenant", 700,  4, "Barge4", "BargeLarge4", "BargeFore4"),
        new ArchiveInfo(5, 23006, "Captain",    1000, 5, "Barge5", "BargeLarge5", "BargeFore5"),
        new ArchiveInfo(6, 23007, "Major",      1350, 6, "Barge6", "BargeLarge6", "BargeFore6"),
        new ArchiveInfo(7, 23008, "Colonel",    1750, 7, "Barge7", "BargeLarge7", "BargeFore7"),
        new ArchiveInfo(8, 23009, "General",    2200, 8, "Barge8", "BargeLarge8", "BargeFore8"),
        new ArchiveInfo(9, 23010, "Marshal",    2700, 9, "Barge9", "BargeLarge9", "BargeFore9"),
        new ArchiveInfo(10, 23011, "Field Marshal", 3250, 10, "Barge10", "BargeLarge10", "BargeFore10"),
        new ArchiveInfo(11, 23012, "Grand Marshal", 3850, 11, "Barge11", "BargeLarge11", "BargeFore11"),
        new ArchiveInfo(12, 23013, "Supreme Marshal", 4500, 12, "Barge12", "BargeLarge12", "BargeFore12")
    };
}
