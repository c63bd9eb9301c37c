/// <summary>
/// The AI opponents of each level, indexed by level id as LevelInfoData is. Every race has five
/// racers, the player and four AI: a race pays stars to the top three, so a fourth place must be
/// there to lose; and a knockout drops the last car every third of its time limit, so three
/// knockouts leave the top two that pass (RaceTypeInfoData). The result table's eight rows and
/// StrategyGroup's eight cars a tier hold them. Each chapter has four rivals, who race all its
/// levels: the roles of the ranks around the rank that opens the chapter (RoleInfoData, ranks 2
/// to 9), in cars of the classes the player drives by then (ClassTypeInfoData, C in chapter 1 to
/// SS in chapter 9). Chapter 1's rivals drive the starting car: its levels must be won with it,
/// as no other car can be had before. An exam of grade n races the rivals of ChapterId 3n/4, at the pace its time
/// standards ask (LevelInfoData); the practice levels race those of chapter 1.
/// </summary>
public class AIInfoData
{
    /// <summary>
    /// Columns of each AIInfo: the role (RoleInfoData row), the car (CarInfoData id).
    /// </summary>
    public static readonly AIInfo[][] datas = {
        // Chapter 1 (ChapterId 0): levels 0-5
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        // Chapter 2 (ChapterId 1): levels 6-11
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        // Chapter 3 (ChapterId 2): levels 12-17
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        // Chapter 4 (ChapterId 3): levels 18-23
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        // Chapter 5 (ChapterId 4): levels 24-29
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        // Chapter 6 (ChapterId 5): levels 30-35
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        // Chapter 7 (ChapterId 6): levels 36-41
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        // Chapter 8 (ChapterId 7): levels 42-47
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        // Chapter 9 (ChapterId 8): levels 48-53
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        // The exams, levels 54-65: grade n races the rivals of ChapterId 3n/4
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  1), new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4) },
        new AIInfo[] { new AIInfo(14,  2), new AIInfo(10,  3), new AIInfo(11,  4), new AIInfo(12,  5) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(10,  4), new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7) },
        new AIInfo[] { new AIInfo(11,  5), new AIInfo(12,  6), new AIInfo( 7,  7), new AIInfo( 8,  8) },
        new AIInfo[] { new AIInfo( 7,  7), new AIInfo( 8,  8), new AIInfo( 9,  9), new AIInfo( 3, 10) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 8,  9), new AIInfo( 9, 10), new AIInfo( 3, 11), new AIInfo( 4, 12) },
        new AIInfo[] { new AIInfo( 3, 11), new AIInfo( 4, 12), new AIInfo( 5, 13), new AIInfo( 6, 14) },
        new AIInfo[] { new AIInfo( 6, 14), new AIInfo( 0, 15), new AIInfo( 1, 16), new AIInfo( 2, 17) },
        // Practice, levels 66-68
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) },
        new AIInfo[] { new AIInfo(13,  0), new AIInfo(14,  0), new AIInfo(15,  0), new AIInfo(10,  0) }
    };
}
