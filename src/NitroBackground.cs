using UnityEngine;

public class NitroBackground : MonoBehaviour
{
    Material material;
    // Use this for initialization
    void Start()
    {
        // Renderer.material gives this renderer its own copy, so scrolling never touches the
        // shared material.
        material = gameObject.GetComponent<Renderer>().material;
    }

    // Update is called once per frame
    void Update()
    {
        Vector2 offset = material.mainTextureOffset;
        // Advances 0.2 per frame, not per second. Wrapping to 0 at 1 keeps the offset below 1.
        offset.y += 0.2f;
        if (offset.y >= 1f)
        {
            offset.y = 0f;
        }
        material.mainTextureOffset = offset;
    }
}
