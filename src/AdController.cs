/*
 * Holds the scene's Inspector-tuned values for ads, camera, nitro, traffic and the tutorial, and
 * shares the first instance through a static field so other scripts read them from one place. On
 * Awake it can override the stored player level and tutorial progress from Inspector switches,
 * then works out the current tutorial mode from GameSettings.TutorialId. AdTool reads
 * tutorialMode, so Awake must run before such readers. The mode is cached, not recomputed, so
 * RefreshMode must be called again whenever TutorialId changes.
 */
using UnityEngine;

public class AdController : MonoBehaviour
{
	/// <summary>
	/// Only the first AdController to wake is stored here. Later ones leave it untouched but still
	/// run the rest of Awake, so they can still overwrite the player level and tutorial settings.
	/// </summary>
	public static AdController instance;

	public float MenuDelayTime;
	public float PauseDelayTime;
	public float OverDelayTime;
	public float ExitDelayTime;

	[Header("分档视频冷却时间（分钟）")]
	public float FreeVideoCoolTime;
	[Header("金币汽车第一次折扣（0.05）")]
	public float FirstDiscount;
	[Header("第二次折扣（0.1）")]
    public float SecondDiscount;
 	[Header("喷漆间隔")]
    public int maxX;

    [Header("摄像机位置")]
	public Vector3 Pos;
    [Header("主界面摄像机旋转角度")]
	public Vector3 Ros;
	[Header("车库界面功能按钮摄像机旋转角度")]
	public Vector3 carViewRos_1 = new Vector3(5.07f, 42.83f, 0);
	[Header("车库界面选功能后摄像机旋转角度")]
	public Vector3 carViewRos_2 = new Vector3(34, 55, 0);
	[Header("结算延时时间")]
	public float delayTime;
	[Header("看车时自动旋转到的角度")]
	public Vector3 rotateStartR = new Vector3(11.5f, 130f, 0);
	[Header("自动旋转速度X+Y")]
	public float X_speed;
	[Header("是否开启车辆旋转自动校正")]
	public bool canRotate = true;
	[Header("自动旋转速度倍数")]
	public float autoRotateSpeedTimes = 1f;

	[Header("玩家看车时旋转速度以及垂直旋转的最大最小角度")]
	public float rotateSpeed = 100f;
	public float minAngle = 11f;
	public float maxAngle = 65f;

	[Header("初始氮气条时间")]
	public float startN20progress = 3f;
	[Header("氮气条进度多少时给显示氮气按钮")]
	public float propressShowN20Button = 0.05f;
	[Header("漂移时加氮气条速度倍数，1表示按照原有速度")]
	public float driftAddN20Speed = 1f;
	[Header("加金币次数和间隔")]
	public float addCount;
	public float spaceTime;
	[Header("三次胜利后弹视频礼包延时")]
	public float winVideoBagTime;
	[Header("进入游戏最高福利礼包间隔时间：小时")]
	public float LastEnterGameTime;
	[Header("三个视频礼包的奖励，金币+氮气")]
	public int[] videoBag = new int[6];
    [Header("氮气第一阶段增加速度和额外的加速度")]
    public float n20AddSpeed_1 = 30f;
    public float n20AddAcc_1 = 10f;
    [Header("氮气第二阶段增加速度和额外的加速度")]
    public float n20AddSpeed_2 = 60f;
    public float n20AddAcc_2 = 20f;

    [Header("氮气第二阶段氮气条消耗倍速")]
    public float n20speed = 1.5f;

    [Header("一个氮气瓶加多少氮气条")]
    public float n20num = 0.5f;

   
    [Header("游戏内米数显示")]
	public float meterTimes = 2f;

   	[Header("漂移摄像头旋转角度")]
   	public float _speed;
   	[Header("引导关车辆编号")]
   	public int tutorialCarId = 2;

   	[Header("左右转弯时前轮旋转角度")]
   	public float _wheelAngles;

   	[Header("段位是否使用这个数值")]
   	public bool YesOrNoLevel;
   	public int thisLevel;

   	[Header("时间模式统一加多少时间")]
   	public float extraAddTime = 4f;

   	[Header("汽车加速同比例倍数")]
   	public float acceltimes = 0.4f;

   	[Header("段位界面大小的计算公式（molecule/(Denominator+与中心点的距离)）")]
   	public float molecule = 2500;
   	public float Denominator = 2100;

   	[Header("引导时按钮显示了多长时间才可点击")]
   	public float tutorialButtonCoolTime = 0.75f;

    [Header("小于最小角度透明度为1，大于最大角度，透明度为0，即隐藏")]
    public float lightMinAngle = 45f;
    public float lightMaxAngle = 70f;

    [Header("逆向车速度区间")]
    public float minBackAiSpeed = 20f;
    public float maxBackAiSpeed = 50f;

	[Header("氮气条总时间")]
	public float n20Time;

	[Header("视频解锁车辆未到规定关卡时的提示语，999表示关卡")]
	public string videoUnlockCarToast;

    [Header("氮气条闪亮图位置")]
    public float spriteDriftNitro_l_pos_X = 160;
    public float spriteDriftNitro_l_pos_Y;

	[Header("Ai车加速信息表")]
	public AiN20Info aiN20Info;

	[Header("统一减去的速度值")]
	public float subSpeed;

	public TutorialMode tutorialMode;

	[Header("关卡位置生成坐标配置表")]
	public LevelPosition levelPos;
	public float PosY;

	[Header("是否直接跳过引导")]
	public bool skipTutorial;
	public int tutorialID;

	void Awake()
	{
		if(instance == null)
			instance = this;
		
		// This runs on every Awake, so while YesOrNoLevel is set, thisLevel replaces whatever
		// level was saved.
		if(YesOrNoLevel)
			PlayerInfoData.PlayerLevel = thisLevel;
		
		// Jumps the tutorial to tutorialID and clears both tutorial car ids. This happens before
		// RefreshMode so the cached mode matches the new id.
		if (skipTutorial)
		{
			GameSettings.TutorialId = tutorialID;
			GameSettings.TutorialGetCarId = 0;
			GameSettings.TutorialUpgradeCarId = 0;
		}

		RefreshMode();
	}

	public void RefreshMode()
	{
		tutorialMode = GetTutorialMode();
	}

	/// <summary>
	/// Ids 0 to 2 map to the three tutorial steps. Any other value, including a negative one,
	/// counts as finished; for example, id 3 gives TutorialMode.over.
	/// </summary>
	public TutorialMode GetTutorialMode()
	{
		switch (GameSettings.TutorialId)
		{
			case 0:
				return TutorialMode.modeLevel;
			case 1:
				return TutorialMode.modeGetCar;
			case 2:
				return TutorialMode.modeUpgradeCar;
			default:
				return TutorialMode.over;
		}
	}
}
