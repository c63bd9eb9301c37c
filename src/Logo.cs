/*
 * Splash scene script: Awake initializes shop data, and Start runs a coroutine that waits five
 * seconds and then loads the scene named TestScene.
 */
using System.Collections;
using UnityEngine;

public class Logo : MonoBehaviour
{
    private string nextLevel;

    private void Awake()
    {
        ShopInfoManager.Init();
    }

    private void Start()
    {
        base.StartCoroutine("LoadNextLevel");
    }

    private void Update()
    {
    }

    private IEnumerator LoadNextLevel()
    {
        yield return new WaitForSeconds(5f);
        Application.LoadLevel("TestScene");
    }
}
