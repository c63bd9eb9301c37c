using UnityEngine;

/// <summary>
/// One cell of an online table: a text, with a sprite of an atlas beside it or none.
/// </summary>
public class CellData
{
    public UIAtlas atlas { get; set; }
    public string sprite { get; set; }
    public string text { get; set; }
}
