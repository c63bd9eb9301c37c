/*
 * Displays 3D car models on a result screen: one car on the exam path, or three cars in fixed
 * slots 0 to 2 on the other path. Each model is spawned from a prefab far from the scene and is
 * seen only through its own camera. CreateCarModel spawns a model, sets up its camera tweens and
 * starts a delayed coroutine that reveals the camera. Button handlers then set a state value, and
 * Update turns that value into forward or reverse tween playback. A single newbtnmodel panel is
 * created on first need and reused by every path.
 */
using System;
using System.Collections;
using UnityEngine;

public class ShowCarModelInExam : MonoBehaviour
{
	/// <summary>
	/// Camera of the single exam model; its depth and tweens follow isOpenId.
	/// </summary>
	private Camera _Camera_1;

	private Camera _Camera_2;

	private Camera[] car_Cameras;

	public GameObject carmodel;

	/// <summary>
	/// Null until CreateNewBtnModel runs, unless it was set in the inspector; every path checks it
	/// for null before use.
	/// </summary>
	public GameObject newbtnmodel;

	public LabelButtonWidget btnGiftWin;

	public LabelButtonWidget btnGiftLose;

	/// <summary>
	/// Indexed by slot 0..2 and filled by CreateCarModel when isexam is false.
	/// </summary>
	public GameObject[] carThreeModel;

	public GameObject[] winCarThreeButton;

	public GameObject[] loseCarThreeButton;

	public GameObject carbuttonParent;

	public GameObject carButton;

	public float speed;

	public float showThreeTime;

	public float showOneTime;

	private bool open;

	/// <summary>
	/// Entry 0 is the exam camera's start position and entry 1 its Euler rotation; endValue uses
	/// the same layout for the tween targets.
	/// </summary>
	public Vector3[] startValue;

	public Vector3[] endValue;

	/// <summary>
	/// Two entries per slot: index*2 is the camera position and index*2+1 its Euler rotation, so
	/// slots 0..2 need six entries.
	/// </summary>
	public Vector3[] threeStartValue;

	public Vector3[] threeEndValue;

	private CarInfo[] matchThreeCarInfo = new CarInfo[3];

	private Camera[] matchThreeCamera = new Camera[3];

	/// <summary>
	/// Exam camera state: 0 closed, 1 open requested, 3 open, 2 close requested. Btn_ExamCarOnclick
	/// sets 1 or 2, and Update starts the tween and then moves the state on to 3 or 0.
	/// </summary>
	private int isOpenId;

	/// <summary>
	/// Same four-state cycle as isOpenId, applied to the slot held in index.
	/// </summary>
	private int threeOpenId;

	/// <summary>
	/// Slot being toggled in the three-car view, or -1 for none. Update indexes matchThreeCamera
	/// with it while threeOpenId is 1 or 2.
	/// </summary>
	private int index = -1;

	private float time;

	private CarInfo currentCar;

	private bool winOrLose;

	private void Awake()
	{
		// If shop entry 75 is already got, both gift buttons stay hidden; otherwise both are shown
		// and routed to ShowGift_3.
		if (ShopInfoData.datas[75].IsGot)
		{
			btnGiftLose.gameObject.SetActive(false);
			btnGiftWin.gameObject.SetActive(false);
		}
		else
		{
			btnGiftLose.gameObject.SetActive(true);
			btnGiftWin.gameObject.SetActive(true);
			btnGiftLose.SetDelegate(ShowGift_3);
			btnGiftWin.SetDelegate(ShowGift_3);
		}
		// Narrow screens get a different start point for the exam camera. Awake runs before
		// CreateCarModel copies startValue[0] into the tween, so the override takes effect.
		if (Constant.ratioWidth < 0.9f)
		{
			startValue[0] = new Vector3(-10f, 2.6f, -4.5f);
		}
	}

	/// <summary>
	/// Shared handler of both gift buttons; forwards to the panel's ShowGift_3.
	/// </summary>
	public void ShowGift_3(GameObject go)
	{
		if (newbtnmodel == null)
		{
			// Created lazily, as the other paths create it. Every later path reuses this instance
			// after its own null check.
			CreateNewBtnModel(currentCar);
		}
		newbtnmodel.GetComponent<NewBtnCarModelManager>().ShowGift_3();
	}

	public void CreateCarModel(bool isexam, int index, CarInfo carInfo, bool iswin)
	{
		// Exam path: one model, placed far away so that it only shows through its own camera.
		if (isexam)
		{
			winOrLose = iswin;
			currentCar = carInfo;
			carmodel = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/CarModel"), new Vector3(-30000f, -30000f, 1000f), Quaternion.identity);
			_Camera_1 = carmodel.transform.Find("CarCamera").GetComponent<Camera>();
			_Camera_2 = _Camera_1.gameObject.transform.Find("LightCamera").GetComponent<Camera>();
			// Both cameras start at depth -1, and the car camera is raised to 5 by ShowCarEnable
			// after showOneTime seconds.
			_Camera_2.depth = -1f;
			carButton.SetActive(true);
			carbuttonParent.SetActive(true);
			_Camera_1.depth = -1f;
			_Camera_1.GetComponent<TweenPosition>().from = startValue[0];
			_Camera_1.GetComponent<TweenPosition>().to = endValue[0];
			_Camera_1.GetComponent<TweenRotation>().from = startValue[1];
			_Camera_1.GetComponent<TweenRotation>().to = endValue[1];
			_Camera_1.gameObject.GetComponent<CarShowWidget>().ShowCar(carInfo);
			StartCoroutine(ShowCarEnable());
		}
		else
		{
			winOrLose = iswin;
			matchThreeCarInfo[index] = carInfo;
			// Each slot gets its own distant spot, keeping the models apart: index 0 lands at
			// (-20000, 0, 0), 1 at (-50000, -30000, 0) and 2 at (-80000, -60000, 0).
			carThreeModel[index] = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/Component/CarModel"), new Vector3(-30000 * index - 20000, -30000 * index, 0f), Quaternion.identity);
			matchThreeCamera[index] = carThreeModel[index].transform.Find("CarCamera").GetComponent<Camera>();
			// Mouse rotation stays off until Btn_AllOnClick focuses this slot.
			carThreeModel[index].GetComponentInChildren<RotateWithMouse>().enabled = false;
			matchThreeCamera[index].GetComponent<TweenPosition>().from = threeStartValue[index * 2];
			matchThreeCamera[index].GetComponent<TweenPosition>().to = threeEndValue[index * 2];
			matchThreeCamera[index].GetComponent<TweenRotation>().from = threeStartValue[index * 2 + 1];
			matchThreeCamera[index].GetComponent<TweenRotation>().to = threeEndValue[index * 2 + 1];
			matchThreeCamera[index].gameObject.GetComponent<CarShowWidget>().ShowCar(carInfo);
			// Each slot has its own coroutine; only the slot 2 one also resets the toggle state
			// and creates the shared panel.
			switch (index)
			{
			case 0:
				StartCoroutine(ShowCarEnableById_1(index));
				break;
			case 1:
				StartCoroutine(ShowCarEnableById_2(index));
				break;
			case 2:
				StartCoroutine(ShowCarEnableById_3(index));
				break;
			}
		}
	}

	/// <summary>
	/// After showThreeTime seconds this enables slot 0's CarShowWidget, snaps its camera to the
	/// start pose and lifts it to depth 4; id selects the pose entries.
	/// </summary>
	private IEnumerator ShowCarEnableById_1(int id)
	{
		yield return new WaitForSeconds(showThreeTime);
		matchThreeCamera[0].gameObject.GetComponent<CarShowWidget>().Enabled();
		matchThreeCamera[0].transform.localPosition = threeStartValue[id * 2];
		matchThreeCamera[0].transform.localRotation = Quaternion.Euler(threeStartValue[id * 2 + 1]);
		matchThreeCamera[0].depth = 4f;
	}

	/// <summary>
	/// Same reveal as ShowCarEnableById_1, for slot 1.
	/// </summary>
	private IEnumerator ShowCarEnableById_2(int id)
	{
		yield return new WaitForSeconds(showThreeTime);
		matchThreeCamera[1].gameObject.GetComponent<CarShowWidget>().Enabled();
		matchThreeCamera[1].transform.localPosition = threeStartValue[id * 2];
		matchThreeCamera[1].transform.localRotation = Quaternion.Euler(threeStartValue[id * 2 + 1]);
		matchThreeCamera[1].depth = 4f;
	}

	/// <summary>
	/// Same reveal for slot 2. It then clears the three-car toggle state so that clicks start from
	/// closed, and creates the shared panel if needed.
	/// </summary>
	private IEnumerator ShowCarEnableById_3(int id)
	{
		yield return new WaitForSeconds(showThreeTime);
		matchThreeCamera[2].gameObject.GetComponent<CarShowWidget>().Enabled();
		matchThreeCamera[2].transform.localPosition = threeStartValue[id * 2];
		matchThreeCamera[2].transform.localRotation = Quaternion.Euler(threeStartValue[id * 2 + 1]);
		matchThreeCamera[2].depth = 4f;
		threeOpenId = 0;
		open = false;
		index = -1;
		if (newbtnmodel == null)
		{
			CreateNewBtnModel(currentCar);
		}
	}

	/// <summary>
	/// winOrLose must already be set by CreateCarModel, because this passes it to the panel; the
	/// panel starts with its button panel hidden.
	/// </summary>
	public void CreateNewBtnModel(CarInfo carinfo)
	{
		newbtnmodel = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("Prefab/view/newbtncarmodel"));
		newbtnmodel.GetComponent<NewBtnCarModelManager>().SetWinOrLose(winOrLose);
		newbtnmodel.GetComponent<NewBtnCarModelManager>().HideBtnPanel();
	}

	/// <summary>
	/// Single-car reveal after showOneTime seconds: enables the widget, raises the camera to depth
	/// 5 and snaps it to startValue so the open tween starts from there.
	/// </summary>
	private IEnumerator ShowCarEnable()
	{
		yield return new WaitForSeconds(showOneTime);
		_Camera_1.gameObject.GetComponent<CarShowWidget>().Enabled();
		_Camera_1.depth = 5f;
		_Camera_1.transform.localPosition = startValue[0];
		_Camera_1.transform.localRotation = Quaternion.Euler(startValue[1]);
		isOpenId = 0;
		open = false;
		if (newbtnmodel == null)
		{
			CreateNewBtnModel(currentCar);
		}
	}

	/// <summary>
	/// Turns each requested state (1 or 2) into one PlayForward or PlayReverse call, then parks the
	/// state at 3 or 0 so that each tween is started only once.
	/// </summary>
	private void Update()
	{
		if (isOpenId == 1)
		{
			_Camera_1.GetComponent<TweenPosition>().enabled = true;
			_Camera_1.GetComponent<TweenPosition>().PlayForward();
			_Camera_1.GetComponent<TweenRotation>().enabled = true;
			_Camera_1.GetComponent<TweenRotation>().PlayForward();
			isOpenId = 3;
		}
		if (isOpenId == 2)
		{
			_Camera_1.GetComponent<TweenPosition>().enabled = true;
			_Camera_1.GetComponent<TweenPosition>().PlayReverse();
			_Camera_1.GetComponent<TweenRotation>().enabled = true;
			_Camera_1.GetComponent<TweenRotation>().PlayReverse();
			isOpenId = 0;
		}
		// Acts on the slot in index, which Btn_AllOnClick sets before it raises threeOpenId.
		if (threeOpenId == 1)
		{
			matchThreeCamera[index].GetComponent<TweenPosition>().enabled = true;
			matchThreeCamera[index].GetComponent<TweenPosition>().PlayForward();
			matchThreeCamera[index].GetComponent<TweenRotation>().enabled = true;
			matchThreeCamera[index].GetComponent<TweenRotation>().PlayForward();
			threeOpenId = 3;
		}
		if (threeOpenId == 2)
		{
			matchThreeCamera[index].GetComponent<TweenPosition>().enabled = true;
			matchThreeCamera[index].GetComponent<TweenPosition>().PlayReverse();
			matchThreeCamera[index].GetComponent<TweenRotation>().enabled = true;
			matchThreeCamera[index].GetComponent<TweenRotation>().PlayReverse();
			threeOpenId = 0;
		}
	}

	/// <summary>
	/// Clicks act only in states 0 and 3; while a request is pending (1 or 2) they do nothing.
	/// </summary>
	public void Btn_ExamCarOnclick()
	{
		if (isOpenId == 0)
		{
			time = 0f;
			isOpenId = 1;
			carButton.GetComponent<TweenScale>().enabled = true;
			carButton.GetComponent<TweenScale>().PlayForward();
			if (newbtnmodel == null)
			{
				CreateNewBtnModel(currentCar);
			}
			newbtnmodel.GetComponent<NewBtnCarModelManager>().init(currentCar);
			// Chapter 9 uses panelButtons and other chapters use panelButtons_normal; the close
			// branch makes the same choice, so the matching panel is restored.
			if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
			{
				base.gameObject.GetComponent<NewResultView>().panelButtons.SetActive(false);
			}
			else
			{
				base.gameObject.GetComponent<NewResultView>().panelButtons_normal.SetActive(false);
			}
			// bg2 is a sibling of carButton and is shown while the car view is open.
			carButton.transform.parent.Find("bg2").gameObject.SetActive(true);
		}
		else if (isOpenId == 3)
		{
			time = 0f;
			isOpenId = 2;
			carButton.GetComponent<TweenScale>().enabled = true;
			carButton.GetComponent<TweenScale>().PlayReverse();
			// No null check is needed here: state 3 is set only by Update from state 1, and state
			// 1 only by the open branch above, which creates newbtnmodel.
			newbtnmodel.GetComponent<NewBtnCarModelManager>().HideBtnPanel();
			if (LevelInfoManager.GetSelectedLevelInfo().ChapterId == 9)
			{
				base.gameObject.GetComponent<NewResultView>().panelButtons.SetActive(true);
			}
			else
			{
				base.gameObject.GetComponent<NewResultView>().panelButtons_normal.SetActive(true);
			}
			carButton.transform.parent.Find("bg2").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Toggles one of the three slots. While a slot is open, clicks on other slots are ignored, so
	/// only one slot can be focused at a time; an id of 3 or higher does nothing.
	/// </summary>
	public void Btn_AllOnClick(int id)
	{
		if (id >= 3)
		{
			return;
		}
		if (open)
		{
			if (index != id)
			{
				return;
			}
		}
		// Set before threeOpenId changes, because Update reads matchThreeCamera[index] on the next
		// frame.
		index = id;
		if (threeOpenId == 0)
		{
			time = 0f;
			threeOpenId = 1;
			open = true;
			winCarThreeButton[id].GetComponent<TweenScale>().enabled = true;
			winCarThreeButton[id].GetComponent<TweenScale>().PlayForward();
			loseCarThreeButton[id].GetComponent<TweenScale>().enabled = true;
			loseCarThreeButton[id].GetComponent<TweenScale>().PlayForward();
			if (newbtnmodel == null)
			{
				CreateNewBtnModel(matchThreeCarInfo[id]);
			}
			newbtnmodel.GetComponent<NewBtnCarModelManager>().init(matchThreeCarInfo[id]);
			carThreeModel[id].GetComponentInChildren<RotateWithMouse>().enabled = true;
			// Depth 5 draws the focused slot's camera over the others at 4; closing returns it to
			// 4.
			matchThreeCamera[id].depth = 5f;
			base.gameObject.GetComponent<NewResultView>().panelButtons_normal.SetActive(false);
		}
		else if (threeOpenId == 3)
		{
			time = 0f;
			threeOpenId = 2;
			open = false;
			winCarThreeButton[id].GetComponent<TweenScale>().enabled = true;
			winCarThreeButton[id].GetComponent<TweenScale>().PlayReverse();
			loseCarThreeButton[id].GetComponent<TweenScale>().enabled = true;
			loseCarThreeButton[id].GetComponent<TweenScale>().PlayReverse();
			if (newbtnmodel == null)
			{
				CreateNewBtnModel(matchThreeCarInfo[id]);
			}
			newbtnmodel.GetComponent<NewBtnCarModelManager>().HideBtnPanel();
			carThreeModel[id].GetComponentInChildren<RotateWithMouse>().enabled = false;
			matchThreeCamera[id].depth = 4f;
			base.gameObject.GetComponent<NewResultView>().panelButtons_normal.SetActive(true);
		}
	}

	/// <summary>
	/// Argument-free entry points, each passing a fixed slot to Btn_AllOnClick.
	/// </summary>
	public void Btn_Player_1()
	{
		Btn_AllOnClick(0);
	}

	public void Btn_Player_2()
	{
		Btn_AllOnClick(1);
	}

	public void Btn_Player_3()
	{
		Btn_AllOnClick(2);
	}
}
