using UnityEngine;

/// <summary>
/// A car in the race.
/// </summary>
public class WMCar : MonoBehaviour
{
    private bool raceFinished;

    /// <summary>
    /// True once the car has crossed the finish line.
    /// </summary>
    public bool RaceFinished
    {
        get { return raceFinished; }
        set { raceFinished = value; }
    }
}
