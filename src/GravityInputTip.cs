/*
 * Rocks the attached transform back and forth about its z axis, reversing direction every half
 * second. Timing uses Time.realtimeSinceStartup, so the motion ignores Time.timeScale.
 */
using UnityEngine;

public class GravityInputTip : MonoBehaviour
{

    private Transform sensor;

    private const float ROTATION_INTERVAL = 0.5f;
    private float shakeTime = 0f;
    private int direction = 1;
    private float startTime;


    void Awake()
    {

        sensor = this.transform;
    }


    private void OnEnable()
    {
        // Each enable restarts the swing from -30 degrees, so the motion runs from -30 to about
        // +30 and back.
        sensor.localEulerAngles = new Vector3(0, 0, -30);
        shakeTime = 0;
        direction = 1;
        startTime = Time.realtimeSinceStartup;


    }
    void Update()
    {
        float interval = Time.realtimeSinceStartup - startTime;
        Debug.Log("shakeTime:" + interval);
        if (interval > ROTATION_INTERVAL)
        {
            interval = shakeTime = 0;
            startTime = Time.realtimeSinceStartup;
            direction = -direction;
            return;
        }

        // Rotates by the time elapsed since the last frame. A full 0.5 s half-cycle adds (0.5 - 0)
        // * 60 / 0.5 = 60 degrees, moving the transform from -30 to +30.
        sensor.Rotate(0, 0, (interval - shakeTime) * 60 * direction / ROTATION_INTERVAL);

        shakeTime = interval;

    }
}
