/*
 * Starts an asynchronous load of the RunOnWater scene as soon as this object starts.
 */
using System.Collections;
using UnityEngine;

public class LoadingScreen : MonoBehaviour
{
    private void Start()
    {
        base.StartCoroutine(this.LoadALevel("RunOnWater"));
    }

    private IEnumerator LoadALevel(string levelName)
    {
        this.async = Application.LoadLevelAsync(levelName);
        // Yielding the AsyncOperation suspends the coroutine until the load has finished.
        yield return this.async;
    }

    private void OnGUI()
    {
        if (this.async != null)
        {
        }
    }

    public string LevelName;

    public Texture2D healthTexture;

    public Texture2D healthBorder;

    private AsyncOperation async;

    private float x;
}
