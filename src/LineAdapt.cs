/*
 * On enable, if needAdapt is set, stretches, centres and rotates this UISprite so it spans the two
 * endpoint transforms.
 */
using UnityEngine;

public class LineAdapt : MonoBehaviour {

    public Transform trans_1;

    public Transform trans_2;

    public bool needAdapt = true;

    void OnEnable()
    {
        if (needAdapt)
        {

            // Each endpoint is its local position minus the offset of its Foreground child. Find
            // returns null if there is no such child.
            Vector3 pos_1 = trans_1.localPosition - trans_1.Find("Foreground").transform.localPosition;

            Vector3 pos_2 = trans_2.localPosition - trans_2.Find("Foreground").transform.localPosition;


            float distance = Vector3.Distance(pos_1, pos_2);

            GetComponent<UISprite>().width = (int)distance;

            gameObject.transform.localPosition = new Vector3((pos_1.x + pos_2.x)/2, (pos_1.y + pos_2.y)/2);

            // Angle from straight up, from 0 to 180. Example: pos_1 directly right of pos_2 gives
            // 90, so z is 0 and the line lies flat.
            float angle = Vector3.Angle(pos_1 - pos_2, new Vector3(0,1,0));

            Vector3 euler;
            if (pos_1.x > pos_2.x)
            {
                euler = new Vector3(0, 0, (90 - angle)%180);
            }
            else
            {
                euler = new Vector3(0, 0, (angle + 90) % 180);
            }
            
            gameObject.transform.localRotation = Quaternion.Euler(euler);
        }

        
    }
}
