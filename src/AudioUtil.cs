using UnityEngine;

/// <summary>
/// Sound helpers for the menus: one-shot UI effects and the menu's background music.
/// </summary>
public class AudioUtil
{
    /// <summary>
    /// Plays the clip once as an NGUI UI sound; a SoundSwitch of 0 mutes it, as it mutes every
    /// cue.
    /// </summary>
    public static void PlaySoundEffect(AudioClip clip)
    {
        if (GameSettings.SoundSwitch != 0)
        {
            NGUITools.PlaySound(clip, 1f);
        }
    }

    /// <summary>
    /// Starts or stops the AudioSource on the object tagged SoundBackground by the music setting:
    /// MusicSwitch 0 stops it, 1 plays it. Nothing happens without such an object.
    /// </summary>
    public static void PlayBackgroundMusic()
    {
        GameObject background = GameObject.FindGameObjectWithTag("SoundBackground");
        if (background == null)
        {
            return;
        }
        AudioSource source = background.GetComponent<AudioSource>();
        if (GameSettings.MusicSwitch == 0)
        {
            if (source.isPlaying)
            {
                source.Stop();
            }
        }
        else if (GameSettings.MusicSwitch == 1)
        {
            if (!source.isPlaying)
            {
                source.Play();
            }
        }
    }
}
