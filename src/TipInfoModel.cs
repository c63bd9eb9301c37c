using UnityEngine;

/// <summary>
/// The tips the loading screen shows, one at random.
/// </summary>
public class TipInfoModel
{
    public static readonly string[] tips = {
        "Use N2O on the straights to pass your rivals.",
        "Drifting through bends fills the N2O bar.",
        "Upgrade your car in the garage to raise its top speed and acceleration.",
        "Beat a level's record to earn extra coins.",
        "Watch a video in the coin store for free coins.",
    };

    public static string GetRandomTip()
    {
        return tips[Random.Range(0, tips.Length)];
    }
}
