using UnityEngine;

/// <summary>
/// The player's skill points, saved in PlayerPrefs, and the rank they give.
/// </summary>
public class ArchiveInfoManager
{
    public static int SkillPoint
    {
        get { return PlayerPrefs.GetInt("SkillPoint", 0); }
    }

    public static void AddSkillPoint(int point)
    {
        PlayerPrefs.SetInt("SkillPoint", SkillPoint + point);
    }

    /// <summary>
    /// The last rank whose SkillPoint is not above skillPoint.
    /// </summary>
    public static ArchiveInfo GetArchivementBySkillPoint(int skillPoint)
    {
        ArchiveInfo archive = ArchiveInfoData.datas[0];
        foreach (ArchiveInfo info in ArchiveInfoData.datas)
        {
            if (info.SkillPoint <= skillPoint)
            {
                archive = info;
            }
        }
        return archive;
    }

    public static ArchiveInfo GetCurrentArchivement()
    {
        return GetArchivementBySkillPoint(SkillPoint);
    }
}
