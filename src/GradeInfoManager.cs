/*
 * Maps a grade id to its row in GradeInfoData.datas, returning the Entry Driver row for any id
 * outside 0 to 11.
 */
using UnityEngine;


public class GradeInfoManager : MonoBehaviour
{
    public static GradeInfo GetGradeInfoById(int id)
    {
        if (id >= 0 && id < GradeInfoData.datas.Length)
        {
            return GradeInfoData.datas[id];
        }
        return GradeInfoData.datas[0];
    }
}
