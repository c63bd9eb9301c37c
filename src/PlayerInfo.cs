/*
 * Holds one racer's setup for a level: level id, team position, car and name numbers, head image,
 * and float and int performance values. The constructor copies every argument straight into its
 * field, and each property then reads or writes that field with no checks. The car info object is
 * not a constructor argument and is attached afterwards through its property.
 */
using UnityEngine;
using System.Security.Cryptography;

public class PlayerInfo
{
    int levelId;//当前关卡ID
    int position;//第几队，
    int carId;//车子的编号
    int nameId;//名字编号
    string imgHead;//头像
    float intelligent;//智商
    float maxSpeed;//最大加速度
    float accele;//加速性能
    float control;//操控性
    int crash;//车子的抗撞能力
    int carPaintId;

    /// <summary>
    /// The constructor never sets this, so CarInfo returns null until its setter is called.
    /// </summary>
    CarInfo carInfo;

    public CarInfo CarInfo
    {
        get { return carInfo; }
        set { carInfo = value; }
    }
    /// <summary>
    /// Like the other properties below, this only forwards to its backing field, so any value,
    /// including negative or out-of-range numbers, is stored as given.
    /// </summary>
    public int LevelId
    {
        get
        {
            return levelId;
        }

        set
        {
            levelId = value;
        }
    }

    public int Position
    {
        get
        {
            return position;
        }

        set
        {
            position = value;
        }
    }

    public int CarId
    {
        get
        {
            return carId;
        }
        set
        {
            carId = value;
        }
    }

    public int NameId
    {
        get
        {
            return nameId;
        }
        set
        {
            nameId = value;
        }
    }

    public string ImgHead
    {
        get
        {
            return imgHead;
        }

        set
        {
            imgHead = value;
        }
    }

    public float Intelligent
    {
        get
        {
            return intelligent;
        }
        set
        {
            intelligent = value;
        }
    }

    public float MaxSpeed
    {
        get
        {
            return maxSpeed;
        }
        set
        {
            maxSpeed = value;
        }
    }

    public float Accele
    {
        get
        {
            return accele;
        }
        set
        {
            accele = value;
        }
    }

    public float Control
    {
        get
        {
            return control;
        }
        set
        {
            control = value;
        }
    }

    public int Crash
    {
        get
        {
            return crash;
        }

        set
        {
            crash = value;
        }
    }

    /// <summary>
    /// Arguments are assigned in the order listed, so callers must pass them in exactly that order;
    /// swapped floats of the same type would not be caught.
    /// </summary>
    public PlayerInfo(int levelId,int position, int carId, int nameId, string imgHead, float intelligent, float maxSpeed, float accele, float control, int crash, int? carPaintId)
    {
        this.levelId = levelId;
        this.position = position;
        this.carId = carId;
        this.nameId = nameId;
        this.imgHead = imgHead;
        this.intelligent = intelligent;
        this.maxSpeed = maxSpeed;
        this.accele = accele;
        this.control = control;
        this.crash = crash;
        // A null paint id is stored as 0, e.g. passing null gives carPaintId 0, while passing 3
        // keeps 3.
        this.carPaintId = carPaintId.HasValue ? carPaintId.Value : 0;
    }

    public void UpdateCarPaint()
    {
    }
}
