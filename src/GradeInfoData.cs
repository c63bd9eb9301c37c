/*
 * Holds a fixed table of twelve driver grades that other code reads by position. Each GradeInfo
 * row is built from an index, a number, a title, three numeric values, one text from each string
 * array and a short name string. The two string arrays are declared before datas, so C# static
 * initialization in textual order fills them before datas reads ComeOnWords[i] and describe[i].
 * GradeInfoManager looks rows up by their position in datas.
 */
using UnityEngine;
/// <summary>
/// Derives from MonoBehaviour, but every member is static, so the tables are read through the class
/// name and no instance is needed.
/// </summary>
public class GradeInfoData : MonoBehaviour
{
    /// <summary>
    /// Entry n describes reaching the grade after n, so the Entry Driver row (index 0) gets the
    /// Novice Driver text. datas reads indices 0 through 11 only.
    /// </summary>
    public static string[] ComeOnWords = { 
                                               //0-1
        "Reaching Novice Driver to get 3 competitive coins and 3000 coins",
                                               //1-2
        "Reaching Amateur Driver to get 5 competitive coins and 5000 coins",
                                               //2-3
        "Reaching Skilled Driver to get 10 competitive coins and 8000 coins",
                                               //3-4
        "Reaching Pro Driver to get 15 competitive coins and 10000 coins",
                                               //4-5
        "Reaching Career Driver to get 20 competitive coins and 20000 coins",
                                               //5-6
        "Reaching Coach Driver to get 30 competitive coins and 30000 coins",
                                               //6-7
        "Reaching Divine Driver to get 35 competitive coins and 40000 coins",
                                               //7-8
        "Reaching Expert Driver to get 40 competitive coins and 50000 coins",
                                               //8-9
        "Reaching Master Driver to get 45 competitive coins and 60000 coins",
                                               //9-10
        "Reaching Epic Driver to get 50 competitive coins and 70000 coins",
                                               //10-11
        "Reaching Legendary Driver to get 55 competitive coins and 80000 coins",
                                               //11-12
        "kkkkkkkkkkkkkkkkkkkkkkkkk"
    };

    /// <summary>
    /// Entry n describes grade n itself, so this array is ComeOnWords shifted by one: describe[1]
    /// has the same text as ComeOnWords[0]. The trailing comma after the last entry is legal in a
    /// C# array initializer.
    /// </summary>
    public static string[] describe = { 
        //0
        "Becoming an Entry Driver is the first step to your success", 
        //1
        "Reaching Novice Driver to get 3 competitive coins and 3000 coins",
        //2
        "Reaching Amateur Driver to get 5 competitive coins and 5000 coins",
        //3
        "Reaching Skilled Driver to get 10 competitive coins and 8000 coins",
        //4
        "Reaching Pro Driver to get 15 competitive coins and 10000 coins",
        //5
        "Reaching Career Driver to get 20 competitive coins and 20000 coins",
        //6
        "Reaching Coach Driver to get 30 competitive coins and 30000 coins",
        //7
        "Reaching Divine Driver to get 35 competitive coins and 40000 coins",
        //8
        "Reaching Expert Driver to get 40 competitive coins and 50000 coins",
        //9
        "Reaching Master Driver to get 45 competitive coins and 60000 coins",
        //10
        "Reaching Epic Driver to get 50 competitive coins and 70000 coins",
        //11
        "Reaching Legendary Driver to get 55 competitive coins and 80000 coins",
    };

    /// <summary>
    /// Each row's first argument equals its array index, and GetGradeInfoById returns datas[id] by
    /// position. Inserting or reordering rows therefore breaks lookups unless those first arguments
    /// are renumbered to match. In rows 1 to 11 the fifth and sixth arguments repeat the figures in
    /// that row's text; for example, row 4 passes 10000 and 15, matching "15 competitive coins and
    /// 10000 coins".
    /// </summary>
    public static GradeInfo[] datas = {
		new GradeInfo(0,  54, "Entry Driver",      2400,           10000,      10,       ComeOnWords[0],    describe[0],     "duanwei1"), 

        new GradeInfo(1, 55, "Novice Driver", 2400, 3000, 3, ComeOnWords[1], describe[1], "duanwei2"),
        new GradeInfo(2, 56, "Amateur Driver", 3600, 5000, 5, ComeOnWords[2], describe[2], "duanwei3"),
        new GradeInfo(3, 57, "Skilled Driver", 3600, 8000, 10, ComeOnWords[3], describe[3], "duanwei4"),
        new GradeInfo(4, 58, "Pro Driver", 4500, 10000, 15, ComeOnWords[4], describe[4], "duanwei5"),
        new GradeInfo(5, 59, "Career Driver", 4500, 20000, 20, ComeOnWords[5], describe[5], "duanwei6"),

        new GradeInfo(6, 60, "Coach Driver", 4500, 30000, 30, ComeOnWords[6], describe[6], "duanwei7"),
        new GradeInfo(7, 61, "Divine Driver", 6500, 40000, 35, ComeOnWords[7], describe[7], "duanwei8"),
        new GradeInfo(8, 62, "Expert Driver", 6500, 50000, 40, ComeOnWords[8], describe[8], "duanwei9"),
        new GradeInfo(9, 63, "Master Driver", 6500, 60000, 45, ComeOnWords[9], describe[9], "duanwei10"),
        new GradeInfo(10, 64, "Epic Driver", 8000, 70000, 50, ComeOnWords[10], describe[10], "duanwei11"),
		new GradeInfo(11, 65, "Legendary Driver", 8000, 80000, 55, ComeOnWords[11], describe[11], "duanwei12"),
    };

}
