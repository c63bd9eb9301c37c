/*
 * Holds one role's fixed identifiers and resolves derived values on each property read: the name
 * through i18n from a string-table ID, and the rank record from ArchiveInfoData.
 */
using System;
using UnityEngine;

/// <summary>  
/// 角色信息类  
/// </summary>  
public class RoleInfo
{
    /// <summary>  
    /// ID  
    /// </summary>  
    int mId;
    public int ID {
        get { return mId; }
    }
    int mGID;
    public int GID
    {
        get { return mGID; }
    }

    /// <summary>  
    /// 名字字符串表ID  
    /// </summary>  
    int mNameStringId;

    /// <summary>
    /// Virtual so a subclass can supply a name without the string table; ColorName returns whatever
    /// this yields.
    /// </summary>
    public virtual String Name { get { return i18n.GetString(mNameStringId); } }


    /// <summary>  
    /// 军衔ID  
    /// </summary>  
    int mRankId;

    public ArchiveInfo ArchiveInfo {
        get {
            // mRankId indexes the array directly, so it must lie within ArchiveInfoData.datas; the
            // parameterless constructor leaves it 0.
            return ArchiveInfoData.datas[mRankId];
        }
    }

    public string ColorName
    {
        get { return Name; }
    }

    public RoleInfo()
    {

    }
    public RoleInfo(int id, int gid, int nameStringId, int rankId)
    {
        mId = id;
        mGID = gid;
        mNameStringId = nameStringId;
        mRankId = rankId;
    }
}
