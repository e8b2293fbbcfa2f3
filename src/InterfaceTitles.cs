/*
 * Plays the credits sequence. An explosion animation is placed under the titles anchor, and 0.2
 * seconds later the titles prefab is loaded, the village screen opens and the TQOpen sound plays.
 * The isTitles flag stops a second start until the coroutine ends 4.8 seconds later and hides the
 * animation.
 */
using UnityEngine;
using System.Collections;

public class InterfaceTitles : MonoBehaviour 
{
    bool isTitles = false;

    public void PlayOpenTitles()
    {
        if (!isTitles)
        {
            isTitles = true;
            StartCoroutine(Boom());
        }
    }

    void OpenTitles()
    {
        GameObject titles = PrefabLoader.GetPrefab("Titles/Titles");
        TitlesView  tView = titles.GetComponent<TitlesView>();
        // Scale is reset after reparenting so the prefab keeps its intended size under the new
        // parent.
        titles.transform.parent = ScreenManager.Instance.interfaceBlock.GetPlaceForTitles();
        titles.transform.localScale = Vector3.one;
        ScreenManager.Instance.OpenScreen(ScreenManager.Instance.villageScreen);
        // The titles sit at a different depth (-400) from the boom animation (-100).
        titles.transform.localPosition = new Vector3(0, 0, -400);
        tView.Initialize();
        tView.Show();
    }

    IEnumerator Boom()
    {
        GameObject boomAnim = PrefabLoader.GetPrefab("Titles/BoomTitles");
        boomAnim.transform.parent = ScreenManager.Instance.interfaceBlock.GetPlaceForTitles();
        boomAnim.transform.localScale = Vector3.one;
        boomAnim.transform.localPosition = new Vector3(0, 0, -100);
        boomAnim.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        OpenTitles();
        SoundManager.Instance.Play(Sounds.TQOpen);
        yield return new WaitForSeconds(4.8f);
        isTitles = false;
        boomAnim.SetActive(false);
    }

}
