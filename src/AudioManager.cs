using UnityEngine;

/// <summary>
/// The game's sound cues: PlayAudio's race result cues and the menu, exam, repair and tutorial
/// cues. Result and exam cues share PlayAudio's one source, so each cuts off the cue before it;
/// the short UI cues are one-shots on that source and cut nothing off.
/// </summary>
public class AudioManager : PlayAudio
{
    public static new AudioManager instance;

    public AudioClip buttonOnClick;
    public AudioClip addCoin;
    public AudioClip examLose;
    public AudioClip examRule;
    public AudioClip timeLess;
    public AudioClip repairCar;
    public AudioClip showTutorial;
    public AudioClip hideTutorial;

    /// <summary>
    /// The first instance to wake becomes the shared one, under both names.
    /// </summary>
    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        if (PlayAudio.instance == null)
        {
            PlayAudio.instance = this;
        }
    }

    public void PlayButtonOnClick()
    {
        PlayOneShot(buttonOnClick);
    }

    public void PlayAddCoin()
    {
        PlayOneShot(addCoin);
    }

    public void PlayExamLose()
    {
        PlayCue(examLose);
    }

    public void PlayExamRule()
    {
        PlayCue(examRule);
    }

    /// <summary>
    /// The warning that a timed race has under 30 s left.
    /// </summary>
    public void PlayTimeLess()
    {
        PlayOneShot(timeLess);
    }

    public void PlayRepairCar()
    {
        PlayOneShot(repairCar);
    }

    public void PlayShowTutorial()
    {
        PlayOneShot(showTutorial);
    }

    public void PlayHideTutorial()
    {
        PlayOneShot(hideTutorial);
    }

    /// <summary>
    /// Plays the clip on the shared source as PlayAudio's cues do. A SoundSwitch of 0 mutes it; a
    /// missing source or clip skips it.
    /// </summary>
    private void PlayCue(AudioClip clip)
    {
        if (GameSettings.SoundSwitch != 0 && source != null && clip != null)
        {
            source.playOnAwake = false;
            source.loop = false;
            source.enabled = true;
            source.clip = clip;
            source.Play();
        }
    }

    private void PlayOneShot(AudioClip clip)
    {
        if (GameSettings.SoundSwitch != 0 && source != null && clip != null)
        {
            source.enabled = true;
            source.PlayOneShot(clip, 1f);
        }
    }
}
