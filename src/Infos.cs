/*
 * Holds a car's id, level and paint id, set through properties or the three-argument constructor.
 */
using UnityEngine;

public class Infos
{
    public int CarId { get; set; }
    public int CarLevel { get; set; }
    public string PaintId { get; set; }

    public Infos()
    {
    }
    public Infos(int id, int level,string paint)
    {
        CarId = id;
        CarLevel = level;
        PaintId = paint;
    }
}
