/*
 * Shows a localized loading caption on start and a percentage label set through RefreshProgress.
 */
using UnityEngine;

public class PreloadView : AbstractView
{
    public UILabel labelLoading;
    public UILabel labelProgress;
    public AudioClip soundLoading;

    private void Start()
    {
        labelLoading.text = i18n.GetString(19);
    }

    public void RefreshProgress(int progress)
    {
        // A progress of 42 shows as 42%.
        labelProgress.text = progress + "%";
    }
}
