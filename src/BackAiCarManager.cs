/*
 * Spawns the oncoming traffic cars for the selected track. Setup instantiates the manager prefab
 * and gives it the RaceManager. Start then reads the track's layout from BackAiInfoData and places
 * each car at its configured distance and lane. Reset destroys the spawned cars and builds them
 * again. Setup must run before Start, because CreateCar reads raceMgr.
 */
using UnityEngine;



public class BackAiCarManager : MonoBehaviour
{
    private RaceManager raceMgr;
    /// <summary>
    /// Holds one slot per configured car. A slot stays null when the car's position is not positive
    /// or its distance was not found on the road.
    /// </summary>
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
		// The level whose Id is 66 gets no traffic.
		if(LevelInfoManager.GetSelectedLevelInfo().Id == 66)
			return;
		WMRaceWay currentWay = this.raceMgr.raceway;
		// The lane offset is 35% of the drivable width. For example, RoadWidth 20 with
		// roadSideWidth 2 gives (20 - 4) * 0.35 = 5.6 units from the centre.
		float sideOffset = (currentWay.RoadWidth - currentWay.roadSideWidth * 2f) * 0.35f;
		TrackInfo currentTrackInfo = LevelInfoManager.GetSelectedLevelInfo().TrackInfo;
		BackAiInfo aiInfoPerLevel = BackAiInfoData.instance.GetAiInfoByLevel(currentTrackInfo.Id);
		
		WMSectionPositionInfo posInfo = new WMSectionPositionInfo();
		
		int carCount = aiInfoPerLevel.aiInfo.Length;
		totalCount = new GameObject[carCount];
		for (int i = 0; i < carCount; i++)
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

    /// <summary>
    /// On reversed levels, distance is measured from the far end; road length 2000 and position 500
    /// give 1500.
    /// </summary>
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
		Vector3 position = Vector3.zero;
		switch(locations)
		{
			case carPoint.Left:
				position = posInfo.position - posInfo.directionRight * offset;
				break;
			
			case carPoint.Right:
				position = posInfo.position + posInfo.directionRight * offset;
				break;
			
			case carPoint.Middle:
			default:
				position = posInfo.position;
				break;
		}
		// The ray starts 50 units above the point and searches up to 200 units down for ground.
		// Adding 51 minus the hit distance puts the car 1 unit above the ground; for example, a
		// hit at 53 lowers the point by 2.
		float groundDistance = RaceUtils.CaculateDistanceToCollider(position + Vector3.up * 50f, -Vector3.up, WMRaceWay.GROUND_LAYER, 200f);
		position += Vector3.up * (51f - groundDistance);

		int aiNum = BackAiInfoData.instance.aiCarID.Length;

		// The integer Random.Range excludes its upper bound, so every index of aiCarID can be
		// picked.
		int aiCurrentNum = Random.Range(0, aiNum);
		GameObject car = CarFacotry.CreateRaceCar("Ai" + BackAiInfoData.instance.aiCarID[aiCurrentNum], position, Quaternion.LookRotation(posInfo.directionForward), PaintInfoManager.GetPaintInfoById(5), true);

		car.name = "backai";

		car.transform.parent = parent;
		Rigidbody rigidbody = car.AddComponent<Rigidbody>();

		rigidbody.mass = BackAiInfoData.instance.carMass;
		rigidbody.drag = BackAiInfoData.instance.carDrag;
		rigidbody.angularDrag = 0.15f;

		car.AddComponent<WMCar_BackAI>().Init(index);


		// The car is first faced along posInfo.directionForward, then turned 180 degrees about Y
		// so it faces the opposite way.
		Vector3 ro = car.transform.rotation.eulerAngles;
        ro.y += 180;
        car.transform.rotation = Quaternion.Euler(ro);

		return car;
	}

	public void HideGravity()
	{
		for(int i = 0; i < totalCount.Length; i++)
		{
		}
	}

    public static BackAiCarManager Setup(RaceManager mgr)
    {
        // Setup must run before Start, because CreateCar reads raceMgr.
        BackAiCarManager manager = Object.Instantiate<GameObject>(mgr.prefabBackAiCar).GetComponent<BackAiCarManager>();
        manager.raceMgr = mgr;
        return manager;
    }
}
