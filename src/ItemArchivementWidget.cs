/*
 * Builds one achievement tile in a two-row grid. Create instantiates the prefab under a parent and
 * places it by index, then Init fills its labels and icons from the ArchiveInfoData entry keyed by
 * index+1.
 */
using UnityEngine;

public class ItemArchivementWidget: AbstractWidget
{
	public UILabel labelTitle;
	public UILabel labelSkillPoint;
	public UISprite iconAchive;
	public UISprite iconAchiveForeground;

	private void Init(int index)
	{
		// The index is zero-based but looked up as index+1. The entry matching the current
		// achievement gets its texts wrapped in a colour tag.
		if((index + 1) == ArchiveInfoManager.GetCurrentArchivement().Id)
		{
			this.labelTitle.text = "[FFE400]" + ArchiveInfoData.datas[index+1].ArchiveName + "[-]";
			this.labelSkillPoint.text = "[FFE400]" + ArchiveInfoData.datas[index+1].SkillPoint + "[-]";
		}
		else
		{
			this.labelTitle.text = ArchiveInfoData.datas[index+1].ArchiveName;
			this.labelSkillPoint.text = ArchiveInfoData.datas[index+1].SkillPoint.ToString();
		}

		this.iconAchive.spriteName = ArchiveInfoData.datas[index+1].IconLarge;
		this.iconAchiveForeground.spriteName = ArchiveInfoData.datas[index+1].IconForeground;
	}

	public static ItemArchivementWidget Create(GameObject parent, int index)
	{
		GameObject go = (GameObject)GameObject.Instantiate(Resources.Load("Prefab/Component/ItemArchivement"));
		go.transform.parent = parent.transform;
		// Indexes 0–3 form the top row, starting at x -420 and 280 apart. Later ones start at x
		// -560, so index 5 gives (-280, -65).
		if(index < 4)
		{
			go.transform.localPosition = new Vector3(-420+ index * 280, 65, 0);
		}
		else
		{
			go.transform.localPosition = new Vector3(-560+ (index-4) * 280, -65, 0);
		}
		go.transform.localScale = new Vector3(1, 1, 1);
		go.transform.localEulerAngles = parent.transform.localEulerAngles;
		go.GetComponent<ItemArchivementWidget>().Init (index);
		return go.GetComponent<ItemArchivementWidget>();
	}
}
