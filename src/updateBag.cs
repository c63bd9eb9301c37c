/*
 * Hides the adfree object on enable when the PlayerPrefs key no_ads is set to 1.
 */
using UnityEngine;

public class updateBag : MonoBehaviour {

    public GameObject adfree;

    void Start ()
    {
       
    }
     
    void OnEnable()
    {
        if (PlayerPrefs.GetInt("no_ads", 0) ==1)
        {
            adfree.SetActive(false);
        }
     }

    void Update ()
    {

    }
    
}
