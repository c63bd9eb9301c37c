/*
 * Fills a fixed array of grade items, where item i shows grade i next to the player's current
 * grade, and keeps one item selected at a time. The twelve Btn_Selected_N methods take no
 * arguments and pass a fixed index to Select.
 */
using UnityEngine;

public class PanGradeRule : MonoBehaviour
{
    private GradeInfo curGrade;
    public GradeItem[] items;
    public UILabel describe;

    public void Init()
    {
        curGrade = GradeInfoManager.GetGradeInfoById(PlayerInfoData.PlayerLevel);
        for (int i = 0; i < items.Length; i++)
        {
            // Items are matched to grades only by array index, so items[0] shows grade id 0.
            GradeInfo info = GradeInfoManager.GetGradeInfoById(i);
            items[i].Init(info, curGrade, this);
        }
    }

    public void Btn_Selected_0()
    {
        Select(0);
    }
    public void Btn_Selected_1()
    {
        Select(1);
    }
    public void Btn_Selected_2()
    {
        Select(2);
    }
    public void Btn_Selected_3()
    {
        Select(3);
    }
    public void Btn_Selected_4()
    {
        Select(4);
    }
    public void Btn_Selected_5()
    {
        Select(5);
    }
    public void Btn_Selected_6()
    {
        Select(6);
    }
    public void Btn_Selected_7()
    {
        Select(7);
    }
    public void Btn_Selected_8()
    {
        Select(8);
    }
    public void Btn_Selected_9()
    {
        Select(9);
    }
    public void Btn_Selected_10()
    {
        Select(10);
    }
    public void Btn_Selected_11()
    {
        Select(11);
    }

    public void SetDescribe(string str)
    {
        describe.text = str;
    }
    public void Select(int id)
    {
        // The sound plays even when id is out of range. In that case the method returns without
        // changing the selection.
        AudioManager.instance.PlayExamRule();
        if (id >= items.Length)
        {
            return;
        }
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetSelect(false);
        }
        items[id].SetSelect(true);
    }
}
