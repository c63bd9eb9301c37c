// Stand-in for NGUI's NGUITools sound helpers: the UI sound volume, kept in PlayerPrefs as NGUI
// keeps it, and PlaySound, a one-shot on the scene's AudioListener (which plays nothing).
using UnityEngine;

public static class NGUITools
{
    /// <summary>The volume of UI sounds, 0 to 1; the game sets it from its sound switch.</summary>
    public static float soundVolume
    {
        get { return PlayerPrefs.GetFloat("Sound", 1f); }
        set { PlayerPrefs.SetFloat("Sound", value); }
    }

    /// <summary>
    /// Plays the clip once, at volume times soundVolume, through an AudioSource on the scene's
    /// AudioListener; returns null when there is nothing to hear or no listener.
    /// </summary>
    public static AudioSource PlaySound(AudioClip clip, float volume)
    {
        volume *= soundVolume;
        if (clip == null || volume <= 0.01f) return null;
        AudioListener listener = Object.FindObjectOfType<AudioListener>();
        if (listener == null || !listener.enabled) return null;
        AudioSource source = listener.GetComponent<AudioSource>();
        if (source == null) source = listener.gameObject.AddComponent<AudioSource>();
        source.PlayOneShot(clip, volume);
        return source;
    }
}
