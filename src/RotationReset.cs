using UnityEngine;

/// <summary>
/// Rotation reset.
/// </summary>
public class RotationReset : MonoBehaviour
{
    public Transform myTransform;

    void OnEnable()
    {
        // Resets on each enable so the spin always starts from zero.
        myTransform.localEulerAngles = Vector3.zero;
    }

    // Update is called once per frame
    void Update()
    {
        // Turns 90 degrees per second clockwise, independent of frame rate.
        myTransform.Rotate(0, 0, -90 * Time.deltaTime);
    }
}
