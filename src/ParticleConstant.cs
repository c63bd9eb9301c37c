using UnityEngine;

/// <summary>
/// The game's particle effects on widgets.
/// </summary>
public class ParticleConstant
{
    /// <summary>
    /// Puts the sparkle of Prefab/Effect/EffectItemLight on the item, over the widget it lights.
    /// </summary>
    public static GameObject ShowEffectItemLight(GameObject item, UIWidget widget)
    {
        GameObject effect = (GameObject)Object.Instantiate(Resources.Load("Prefab/Effect/EffectItemLight"));
        effect.transform.parent = item.transform;
        effect.transform.localPosition = widget.transform.localPosition;
        effect.transform.localScale = Vector3.one;
        return effect;
    }
}
