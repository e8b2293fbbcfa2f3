/*
 * Lets the player pick a quality level, then loads the scene named by levelName asynchronously.
 * Each Start button sets quality index 0, 1 or 2 and starts the Load coroutine, which checks every
 * 0.1 s until loading is done.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using Random = UnityEngine.Random;

public class PreLoadScreen : MonoBehaviour {

    public string levelName;
    private AsyncOperation level;

	private void Start(){
	}

    public void StartHigh()
    {
        SetupGrLevel(0);
        StartCoroutine("Load");
    }
    public void StartMid()
    {
        SetupGrLevel(1);
        StartCoroutine("Load");
    }
    public void StartLow()
    {
        SetupGrLevel(2);
        StartCoroutine("Load");
    }

    public void SetupGrLevel(int level)
    {
        QualitySettings.SetQualityLevel(level);
    }

    IEnumerator Load()
    {
        level = Application.LoadLevelAsync(levelName);
        while(!level.isDone)
        {
            yield return new WaitForSeconds(0.1f);
        }
        level.allowSceneActivation = true;
    }
}
