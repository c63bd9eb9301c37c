using UnityEngine;

/// <summary>
/// A driver's rank ("archivement"), reached with skill points. Rank n opens chapter n.
/// </summary>
public class ArchiveInfo
{
    private int mId;
    private int mGID;
    private string mArchiveName;
    private int mSkillPoint;
    private int mN2OAddon;
    private string mIcon;
    private string mIconLarge;
    private string mIconForeground;

    /// <summary>
    /// skillPoint is the points the rank needs; n2oAddon the N2O bottles it adds.
    /// </summary>
    public ArchiveInfo(int id, int gid, string archiveName, int skillPoint, int n2oAddon, string icon, string iconLarge, string iconForeground)
    {
        this.mId = id;
        this.mGID = gid;
        this.mArchiveName = archiveName;
        this.mSkillPoint = skillPoint;
        this.mN2OAddon = n2oAddon;
        this.mIcon = icon;
        this.mIconLarge = iconLarge;
        this.mIconForeground = iconForeground;
    }

    public int Id { get { return mId; } }

    public int GID { get { return mGID; } }

    public string ArchiveName { get { return mArchiveName; } }

    public int SkillPoint { get { return mSkillPoint; } }

    public int N2OAddon { get { return mN2OAddon; } }

    /// <summary>
    /// The small badge.
    /// </summary>
    public string Icon { get { return mIcon; } }

    /// <summary>
    /// The large badge, drawn under IconForeground.
    /// </summary>
    public string IconLarge { get { return mIconLarge; } }

    public string IconForeground { get { return mIconForeground; } }

    /// <summary>
    /// True once the player won this rank in its exam, saved.
    /// </summary>
    public bool IsObtainedByExam
    {
        get { return PlayerPrefs.GetInt("IsObtainedByExam" + mGID, 0) == 1; }
        set { PlayerPrefs.SetInt("IsObtainedByExam" + mGID, value ? 1 : 0); }
    }
}
