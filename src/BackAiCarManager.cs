using UnityEngine;



public class BackAiCarManager : MonoBehaviour
{
    private RaceManager raceMgr;
    public GameObject[] totalCount;
    public void Start()
    {
        CreateCar();
        Debug.Log("RoadLength: " + this.raceMgr.raceway.sectionMgr.roadLength);
    }

    public void Reset()
    {
        for (int i = 0; i < totalCount.Length; i++)
        {
            if (totalCount[i] != null)
            {
                Destroy(totalCount[i]);
                totalCount[i] = null;
            }
        }
        CreateCar();
    }

	public void CreateCar()
	{
		if(LevelInfoManager.GetSelectedLevelInfo().Id == 66)
			return;
		WMRaceWay currentWay = this.raceMgr.raceway;
		float sideOffset = (currentWay.RoadWidth - currentWay.roadSideWidth * 2f) * 0.35f;
		TrackInfo currentTrackInfo = LevelInfoManager.GetSelectedLevelInfo().TrackInfo;
		BackAiInfo aiInfoPerLevel = BackAiInfoData.instance.GetAiInfoByLevel(currentTrackInfo.Id);
		
		WMSectionPositionInfo posInfo = new WMSectionPositionInfo();
		
		int num = aiInfoPerLevel.aiInfo.Length;
		totalCount = new GameObject[num];
		for (int i = 0; i < num; i++)
		{
			if (aiInfoPerLevel.aiInfo[i].aiCarPosition > 0)
			{
				if (!currentWay.FindSection(this.GetPointDistance(currentWay, aiInfoPerLevel.aiInfo[i].aiCarPosition), posInfo))
				{
					Debug.Log("not found:" + aiInfoPerLevel.aiInfo[i].aiCarPosition);
				}
				else
				{
					totalCount[i] = this.CreateBackAiCar(i, posInfo, aiInfoPerLevel.aiInfo[i].aiCarPosition,
						aiInfoPerLevel.aiInfo[i].aiCarPoint, null, base.transform, sideOffset);
				}
			}
		}
		Invoke("HideGravity",0.5f);
	}

    private float GetPointDistance(WMRaceWay way, float distance)
    {
        if (RaceManager.levelConfig.IsRacingReverse())
        {
            return way.sectionMgr.roadLength - distance;
        }
        return distance;
    }

	private GameObject CreateBackAiCar(int index, WMSectionPositionInfo posInfo, float distance, carPoint locations, GameObject prefab, Transform parent, float offset)
	{
		Vector3 _distance = Vector3.zero;
		switch(locations)
		{
			case carPoint.Left:
				_distance = posInfo.position - posInfo.directionRight * offset;
				break;
			
			case carPoint.Right:
				_distance = posInfo.position + posInfo.directionRight * offset;
				break;
			
			case carPoint.Middle:
			default:
				_distance = posInfo.position;
				break;
		}
		float d = RaceUtils.CaculateDistanceToCollider(_distance + Vector3.up * 50f, -Vector3.up, WMRaceWay.GROUND_LAYER, 200f);
		_distance += Vector3.up * (51f - d);

		int aiNum = BackAiInfoData.instance.aiCarID.Length;

		int aiCurrentNum = Random.Range(0, aiNum);
		GameObject gameObject = CarFacotry.CreateRaceCar("Ai" + BackAiInfoData.instance.aiCarID[aiCurrentNum], _distance, Quaternion.LookRotation(posInfo.directionForward), PaintInfoManager.GetPaintInfoById(5), true);

		gameObject.name = "backai";

		gameObject.transform.parent = parent;
		Rigidbody rigidbody = gameObject.AddComponent<Rigidbody>();

		rigidbody.mass = BackAiInfoData.instance.carMass;
		rigidbody.drag = BackAiInfoData.instance.carDrag;
		rigidbody.angularDrag = 0.15f;

		gameObject.AddComponent<WMCar_BackAI>().Init(index);


		Vector3 ro = gameObject.transform.rotation.eulerAngles;
        ro.y += 180;
        gameObject.transform.rotation = Quaternion.Euler(ro);

		return gameObject;
	}

	public void HideGravity()
	{
		for(int i = 0; i < totalCount.Length; i++)
		{
		}
	}

    public static BackAiCarManager Setup(RaceManager mgr)
    {
        BackAiCarManager component = Object.Instantiate<GameObject>(mgr.prefabBackAiCar).GetComponent<BackAiCarManager>();
        component.raceMgr = mgr;
        return component;
    }
}
