/*
 * Inspector-set tuning for oncoming traffic, shared through the first instance. It covers
 * collision forces, rigidbody mass and drag, destruction timing, which car ids may spawn, and a
 * per-track list of spawn distances and lanes.
 */
using UnityEngine;

public class BackAiInfoData : MonoBehaviour
{
    public static BackAiInfoData instance;

    [Header("速度大于多少以后的撞飞力度和减速效果，减速比例为0~1，1表示不减速")]
	public float mSubSpeed = 0.7f;
    /// <summary>
    /// Two speed thresholds, each paired with a knock-away power.
    /// </summary>
    public float mSpeed1 = 100;
    public float mPower1 = 400;
    public float mSpeed2 = 180;
    public float mPower2 = 800;

	[Header("汽车质量和阻力")]
	public float carMass = 1;
	public float carDrag = 0.5f;

	[Header("被撞击后是否销毁，多长时间销毁")]
	public bool isDestroy = true;
	public float destroyTime = 3.5f;

	[Header("哪几辆车作为路人车")]
	public int[] aiCarID;

	[Header("多少米生成 + 左中右")]
	[Header("依次为S14-1795,S10-2214,S11-2362,S13-2388,S16-3910,S17-4390,S15-3458")]
	public BackAiInfo[] data = new BackAiInfo[7];

	void Awake()
    {
  		if(instance == null)
            instance = this;
    }

    public BackAiInfo GetAiInfoByLevel(int trackId)
    {
		// Only track ids 0 to 6 map to the seven data entries; any other id returns null.
		if(trackId < 0 || trackId > 6)
			return null;
        return data[trackId];
    }
}

[System.Serializable]
public class BackAiInfo
{
    public AiCarInfo[] aiInfo;
}

[System.Serializable]
public class AiCarInfo
{
    public int aiCarPosition;
	public carPoint aiCarPoint; 
}
