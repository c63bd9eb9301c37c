/*
 * Moves a non-player car backwards along the race way. On each physics step it refreshes its
 * WMRaceWayAwareness, sets its velocity opposite the track's forward direction at a random speed
 * picked in Awake, and turns to face that way. When a car on the race car layer hits it, it stops
 * moving under its own control, may get an upward force scaled by the other car's speed, and
 * switches gravity on. When they separate, it may be destroyed after a delay. Init must be called
 * to add the awareness component, or the car never moves.
 */
using UnityEngine;

public class WMCar_BackAI : MonoBehaviour
{
    public int index;  //车辆的ID
    bool isColl;
    Rigidbody rigi;
    public WMRaceWayAwareness wayKnow;
    public bool canMove;
    public float speed;

    public void Init(int id)
    {
        index = id;
        wayKnow = gameObject.AddComponent<WMRaceWayAwareness>();
    }
    void Awake()
    {
  
        speed = Random.Range(AdController.instance.minBackAiSpeed, AdController.instance.maxBackAiSpeed);
        canMove = true;
    }

    void Start()
    {
        rigi = GetComponent<Rigidbody>();
    }

    public int maxro = 10;

    protected void FixedUpdate()
    {
        if (wayKnow != null)
            wayKnow.ForceUpdate();
        if (canMove && wayKnow != null)
            MoveBackAiCar();
    }

    float GetPointDistance(WMRaceWay way, float distance)
    {
        if (RaceManager.levelConfig.IsRacingReverse())
            return way.sectionMgr.roadLength - distance;
        else
            return distance;
    }


    public void MoveBackAiCar()
    {

        if (rigi == null)
        {
            rigi = GetComponent<Rigidbody>();
        }

        Vector3 velocity = -wayKnow.posInfo.directionForward ;
        velocity.y = 0;
        // The horizontal part is speed along the reversed track direction, plus a downward term of
        // 0.2 × speed × (1 + 5·deltaTime). For example, speed 20 with a 0.02 step gives 20 × 0.2 ×
        // 1.1 = 4.4 downward.
        rigi.velocity = velocity * speed- Vector3.up * speed * 0.2f*( 1+ Time.deltaTime * 5);

        //将速度方向向量转换成车辆方向
        Vector3 velocityA = (transform.InverseTransformDirection(-wayKnow.posInfo.directionForward));
        velocityA.y = 0;

        Quaternion rotation = Quaternion.LookRotation(transform.TransformDirection(velocityA));
        // Only a nose-down pitch beyond maxro degrees is held; eulerAngles reads nose up above 180.
        if (rotation.eulerAngles.x > maxro && rotation.eulerAngles.x < 180f)
        {
            rotation = Quaternion.Euler(new Vector3(maxro, rotation.eulerAngles.y, rotation.eulerAngles.z));
        }

        transform.rotation = rotation;


    }

    protected void OnCollisionEnter(Collision collInfo)
    {
        if (rigi == null)
        {
            rigi = GetComponent<Rigidbody>();
        }

	    if (collInfo.gameObject.layer == WMCar.LAYER_RACE_CAR && !isColl)
	    {
            canMove = false;
            isColl = true;
            WMCar otherCar = collInfo.gameObject.GetComponent<WMCar>();
           
            if (otherCar != null)
            {
                // The higher threshold is tested first, so at most one force applies. Above
                // mSpeed2 the car gets mPower2, between mSpeed1 and mSpeed2 it gets mPower1, and
                // slower hits add none.
                if (otherCar.carSpeedKM * RaceConst.GLOBAL_SPEED_RATIO_DIV > BackAiInfoData.instance.mSpeed2)
                {
                    rigi.AddForce(Vector3.up * BackAiInfoData.instance.mPower2);
                }
                else if (otherCar.carSpeedKM * RaceConst.GLOBAL_SPEED_RATIO_DIV > BackAiInfoData.instance.mSpeed1)
                {
                    rigi.AddForce(Vector3.up * BackAiInfoData.instance.mPower1);
                }
            }

            
            rigi.useGravity = true;
        }   
    }

    protected void OnCollisionExit(Collision collInfo)
    {
        if (collInfo.gameObject.layer == WMCar.LAYER_RACE_CAR)
        {
            rigi.useGravity = true;
            DestroyThis();
            isColl = false;
        }
    }

    public void DestroyThis()
    {
        if (BackAiInfoData.instance.isDestroy)
        {
            Destroy(gameObject, BackAiInfoData.instance.destroyTime);
        }
          
    }
}
