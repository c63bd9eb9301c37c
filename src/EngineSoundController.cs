/*
 * Adds its own looping AudioSource for engineClip in Init, so Init must run before
 * SetEngineAudioVol, Play, Pause or Stop, which all use that source. Playback starts in Init only
 * when GameSettings.SoundSwitch is 1; otherwise the source stays silent until Play is called.
 */
using UnityEngine;

/// <summary>
/// The engine's looping sound for the watched car, played while sound is on.
/// </summary>
public class EngineSoundController : MonoBehaviour
{
    public AudioClip engineClip;

    private AudioSource engineAudio;
    private WMCar car;

    public void Init(RaceResource res, WMCar car)
    {
        this.car = car;
        engineAudio = gameObject.AddComponent<AudioSource>();
        engineAudio.clip = engineClip;
        engineAudio.loop = true;
        if (GameSettings.SoundSwitch == 1)
        {
            engineAudio.Play();
        }
    }

    public void SetWatchCar(WMCar car)
    {
        this.car = car;
    }

    public void SetEngineAudioVol(float v)
    {
        engineAudio.volume = v;
    }

    public void Play()
    {
        engineAudio.Play();
    }

    public void Pause()
    {
        engineAudio.Pause();
    }

    public void Stop()
    {
        engineAudio.Stop();
    }
}
