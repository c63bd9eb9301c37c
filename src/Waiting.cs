/*
 * Spins its object about the Z axis at rate degrees per second, scaled by frame time so the speed
 * does not depend on frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class Waiting : MonoBehaviour
{
    /// <summary>
    /// 旋转速度
    /// </summary>
    public float rate = 60;

    Transform myTrans;

    void Start()
    {

        myTrans = transform;
    }


    void Update()
    {

        transform.Rotate(0, 0, rate * Time.deltaTime);
    }
}
