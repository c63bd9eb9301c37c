/*
 * Holds a set of state values as plain fields: position and rotation vectors, drift angle,
 * steering, brake, drift and blur flags, nitro amounts and cool time, speed, time and a hide flag.
 * Every property just reads or writes its private field with no checks, defaults or events, so
 * each value stays zero, false or a zero vector until a caller sets it.
 */
using UnityEngine;

public class PBData{

    #region 数据属性定义
    private Vector3 world;
    /// <summary>
    /// Vector3 is a struct, so the getter returns a copy; to change one axis, read the vector,
    /// modify it and assign it back.
    /// </summary>
    public Vector3 World { get { return world; } set { world = value; } 
    }

    private Vector3 rotate;
    public Vector3 Rotate { get { return rotate; } set { rotate = value; }
    }

    private float driftAngle;
    public float DriftAngle { get { return driftAngle; } set { driftAngle = value; } }

    private float carSteer;
    public float CarSteer { get { return carSteer; } set { carSteer = value; } }

    private bool carRadialBlur;
    public bool CarRadialBlur { get { return carRadialBlur; } set { carRadialBlur = value; } }

    private bool isDrift;
    public bool IsDrift { get { return isDrift; } set { isDrift = value; } }

    private bool carBrake;
    public bool CarBrake { get { return carBrake; } set { carBrake = value; } }

    /// <summary>
    /// This is an int rather than a bool, but nothing here gives its values a meaning.
    /// </summary>
    private int flagNitro;
    public int FlagNitro { get { return flagNitro; } set { flagNitro = value; } }


    //漂移氮气值
    private float driftNitroProgress;
    public float DriftNitroProgress { get { return driftNitroProgress; } set { driftNitroProgress = value; } }

    //冷却时间
    private float nitroCoolTime;
    public float NitroCoolTime { get { return nitroCoolTime; } set { nitroCoolTime = value; } }

    //存氮气量
    private float stockNitroProgress;
    public float StockNitroProgress { get { return stockNitroProgress; } set { stockNitroProgress = value; } }

    private float currentSpeed;
    public float CurrentSpeed { get { return currentSpeed; } set { currentSpeed = value; } }

    private float currentTime;
    public float CurrentTime { get { return currentTime; } set { currentTime = value; } }

    private bool hide;
    public bool Hide { get { return hide; } set { hide = value; } }
    #endregion
}
