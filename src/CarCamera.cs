using UnityEngine;

/// <summary>
/// The camera of the player's car, with its radial blur, the effect shown while the
/// car runs on nitro.
/// </summary>
public class CarCamera : MonoBehaviour
{
    public RadialBlur radialBlur;
}
