/*
 * Keeps the attached GameObject alive across scene loads by marking it in Awake.
 */
using UnityEngine;


public class NotDestory : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }
}
