using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the cars the screens and the race show, from the models under Resources/Prefab/Car,
/// named by their alias (CarInfo.Alias, "Ai" and a number for the traffic cars). A model loaded
/// once is kept for the next car of that alias until RelleaseAll lets it go.
/// </summary>
public class CarFacotry
{
    private const string MODEL_PATH = "Prefab/Car/";

    private static Dictionary<string, Object> mModels = new Dictionary<string, Object>();

    private static Object GetModel(string alias)
    {
        Object model;
        if (!mModels.TryGetValue(alias, out model) || model == null)
        {
            model = Resources.Load(MODEL_PATH + alias);
            mModels[alias] = model;
        }
        return model;
    }

    /// <summary>
    /// A car to look at, placed at pos, named after its model.
    /// </summary>
    public static GameObject CreateViewCar(string alias, Vector3 pos, Quaternion rot)
    {
        GameObject car = (GameObject)Object.Instantiate(GetModel(alias), pos, rot);
        car.name = alias;
        return car;
    }

    /// <summary>
    /// A car to race, in the paint given; isAi is true for the cars no player drives.
    /// </summary>
    public static GameObject CreateRaceCar(string alias, Vector3 pos, Quaternion rot, PaintInfo paint, bool isAi)
    {
        GameObject car = CreateViewCar(alias, pos, rot);
        Paint(car, paint);
        return car;
    }

    /// <summary>
    /// Gives the car its paint. The paint is the body's material, art that is not written: the
    /// car's child "Paint" and the paint's id stands for it, one at a time.
    /// </summary>
    public static void Paint(GameObject car, PaintInfo paint)
    {
        foreach (Transform child in car.transform)
        {
            if (child.name.StartsWith("Paint"))
            {
                child.gameObject.SetActive(false);
                Object.Destroy(child.gameObject);
            }
        }
        GameObject body = new GameObject("Paint" + paint.Id);
        body.transform.parent = car.transform;
        body.transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Lets go of the models loaded so far, before a new scene loads its own.
    /// </summary>
    public static void RelleaseAll()
    {
        mModels.Clear();
    }
}
