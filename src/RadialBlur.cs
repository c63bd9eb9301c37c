using UnityEngine;

/// <summary>
/// The camera's radial blur effect: on while enabled. The effect's shader is art that is not
/// written, so it draws nothing.
/// </summary>
public class RadialBlur : MonoBehaviour
{
}
