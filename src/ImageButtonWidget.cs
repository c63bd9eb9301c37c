using UnityEngine;

/// <summary>
/// A button with a foreground image, imgFG.
/// </summary>
public class ImageButtonWidget : AbstractWidget
{
    public UISprite imgFG;

    public void SetFGImg(string spriteName)
    {
        imgFG.spriteName = spriteName;
    }
}
