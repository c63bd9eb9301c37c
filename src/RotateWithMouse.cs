using UnityEngine;

/// <summary>
/// Turns a car shown on the result screen about its upright axis as the player drags across it.
/// ShowCarModelInExam enables it only while that car is open.
/// </summary>
public class RotateWithMouse : MonoBehaviour
{
    /// <summary>
    /// Degrees a pixel of horizontal drag turns the car.
    /// </summary>
    public float speed = 0.5f;

    /// <summary>
    /// NGUI's drag message, the pixels moved since the last one; a drag to the left turns the car
    /// to the left.
    /// </summary>
    private void OnDrag(Vector2 delta)
    {
        if (enabled)
        {
            transform.Rotate(0f, -delta.x * speed, 0f);
        }
    }
}
