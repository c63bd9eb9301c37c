/*
 * Shows a reward icon with an "x" count, hiding the count when it is zero or less. Create
 * instantiates the RewardItem prefab under root at a local position and initialises it. It does
 * nothing for a null sprite name.
 */
using UnityEngine;

public class RewardItem : MonoBehaviour {

    public UILabel num;

    public UISprite icon;

    public void Init(int _num,string spritename)
    {
        if (_num<=0)
        {
            num.gameObject.SetActive(false);
        }
        else
        {
            num.text ="x"+ _num;
        }
        icon.spriteName = spritename;
    }

    public static void Create(GameObject root,Vector3 position,int count,string spriteName)
    {
        if (spriteName==null)
        {
            return;
        }
        GameObject go = (GameObject)Instantiate(Resources.Load("Prefab/Component/RewardItem"));
        go.transform.SetParent(root.transform);
        go.transform.localPosition = position;
        go.transform.localScale = Vector3.one;
        go.GetComponent<RewardItem>().Init(count, spriteName);
    }
}
