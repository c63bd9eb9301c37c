/*
 * Keeps the z scale equal to the x scale every frame, so a scale of (2, 1, 1) becomes (2, 1, 2).
 */
using UnityEngine;

public class SetScale : MonoBehaviour {

    void Update () {
        if (gameObject.transform.localScale.x != gameObject.transform.localScale.z)
        {
            Vector3 newscale = gameObject.transform.localScale;
            newscale.z = newscale.x;
            gameObject.transform.localScale = newscale;
        }
    }

}
