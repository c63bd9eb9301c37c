/// <summary>
/// The chapters, indexed by ChapterId: the nine story chapters of six levels each, then the exams.
/// Chapter n also opens when rank n is reached (NewResultView), so the table runs alongside the
/// ranks. The chapters whose SHOP_CPT row of ShopInfoData is free (the first and the exams) are
/// open from the start.
/// </summary>
public class ChapterInfoData
{
    public const int CHAPTER_EXAM = 9;

    public static readonly ChapterInfo[] datas = {
        new ChapterInfo(0, "Chapter 1", 1),
        new ChapterInfo(1, "Chapter 2", 0),
        new ChapterInfo(2, "Chapter 3", 0),
        new ChapterInfo(3, "Chapter 4", 0),
        new ChapterInfo(4, "Chapter 5", 0),
        new ChapterInfo(5, "Chapter 6", 0),
        new ChapterInfo(6, "Chapter 7", 0),
        new ChapterInfo(7, "Chapter 8", 0),
        new ChapterInfo(8, "Chapter 9", 0),
        new ChapterInfo(CHAPTER_EXAM, "Exam", 1),
    };
}
