using UnityEngine;

/// <summary>
/// Scales only the local position by the screen ratios, once on Start. z is kept.
/// </summary>
public class AdapterAloneScript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

        Vector3 pos = transform.localPosition;
        transform.localPosition = new Vector3(pos.x * Constant.ratioWidth, pos.y * Constant.ratioHeight, pos.z);
    }
    
    // Update is called once per frame
    void Update()
    {
    
    }
};
