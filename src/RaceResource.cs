using UnityEngine;

/// <summary>
/// The sounds of a race scene: its background music and the looping sounds of its surroundings.
/// </summary>
public class RaceResource : MonoBehaviour
{
    public AudioClip BackgroundMusic;
    public AudioSource[] envSounds;
}
