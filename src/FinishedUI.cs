using UnityEngine;

// 结算界面。。。
public class FinishedUI : MonoBehaviour {
	public UILabel labelStatus;	// 文字一行就够了不解释

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	string GetStatusString(int status)
	{
		// Status 0 is finish reached, 1 is time ran out, 2 is vehicle wrecked.
		switch(status)
		{
		case 0:
			return "到达终点";
			
		case 1:
			return "时间耗尽";	// 时间耗尽不要描述的太handsome...太invincible不太符合大众品味
			
		case 2:
			return "车辆报废"; // 被摧毁而已不感人....唉凑合写算了吧
		}
		
		// Any other status gives null, which is then assigned as the label text.
		return null;
	}
	
	public void Show(int status)
	{
		labelStatus.text = GetStatusString(status);
	}
}
