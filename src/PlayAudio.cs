/*
 * Plays one of four result sound effects through a single shared AudioSource, reached through a
 * static instance set on Awake.
 */
using UnityEngine;

public class PlayAudio : MonoBehaviour
{

    /// <summary>
    /// Set by the first PlayAudio to run Awake; later instances leave it pointing at the first.
    /// </summary>
    public static PlayAudio instance;

    public AudioClip examWin;
    public AudioClip examWinToast;
    public AudioClip normalWin;
    public AudioClip normalLose;

    public AudioSource source;
    // Use this for initialization
    void Awake()
    {
        // Only the first Awake claims the instance; a second PlayAudio in the scene stays active
        // but is not reachable through instance.
        if (instance == null)
        {
            instance = this;
        }
    }

    /// <summary>
    /// Does nothing unless GameSettings.SoundSwitch is nonzero and both source and clip are
    /// assigned. All four play methods share one source, so starting one replaces and stops any
    /// clip already playing.
    /// </summary>
    public void PlayExamWin()
    {
        if (GameSettings.SoundSwitch != 0) {
            if (source != null && examWin != null) {
                // Forces a single non-looping play and enables the source in case it was disabled,
                // then swaps in this clip before Play.
                source.playOnAwake = false;
                source.loop = false;
                source.enabled = true;
                source.clip = examWin;
                source.Play();
            }
        }
    }

    public void PlayExamWinToast() {
        if (GameSettings.SoundSwitch != 0)
        {
            if (source != null && examWinToast != null)
            {
                source.playOnAwake = false;
                source.loop = false;
                source.enabled = true;
                source.clip = examWinToast;
                source.Play();
            }
        }
    }

    public void PlayNormalWin()
    {
        if (GameSettings.SoundSwitch != 0)
        {
            if (source != null && normalWin != null)
            {
                source.playOnAwake = false;
                source.loop = false;
                source.enabled = true;
                source.clip = normalWin;
                source.Play();
            }
        }
    }

    public void PlayNormalLose()
    {
        if (GameSettings.SoundSwitch != 0)
        {
            if (source != null && normalLose != null)
            {
                source.playOnAwake = false;
                source.loop = false;
                source.enabled = true;
                source.clip = normalLose;
                source.Play();
            }
        }
    }
}
