/*
 * Runs a loading screen that plays the circle animation for eight seconds, then loads the scene
 * index read from DodsColorsScript.loadSceneInt asynchronously. Once loading starts, it spins the
 * circle by the load progress. Update drives both the delay and the progress display every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class LoaderScript2 : MonoBehaviour {

	public int scene = 0;
	public float progress;
	private AsyncOperation ao;
	bool doneLoadingScene = false;

	public RectTransform circle;
    public Animator circleObj;
    private float timer = 0;
    private bool loadStarted;

	// Use this for initialization
	void Start () {
       
		scene = DodsColorsScript.loadSceneInt;
	}

    void StartwithHint()
    {
        timer += Time.deltaTime;
	  // loadStarted makes the load start only once.
	  if (timer >= 8 && loadStarted == false)
        {
            
           
          
            circleObj.enabled =false;
            StartCoroutine("LoadNextLevelAsync");
                loadStarted = true;
           
        }
    }
    // Update is called once per frame
    void Update () {
       
        StartwithHint();
        
        if (!circleObj.enabled)
        {
            // At 7.2 degrees per percent, 100 percent makes two full turns and 50 percent makes
            // 360 degrees. The rotation uses the progress from the previous frame, since progress
            // is updated below.
            float angle =progress * 7.2f;
            circle.rotation = Quaternion.Euler(0, 0, -angle);
            if (ao !=null && !doneLoadingScene)
            {
                progress = ao.progress * 100;
                
                if (ao.isDone )
                {
                    progress = 100;
                    doneLoadingScene = true;
                }
            }
        }
	
	}

	IEnumerator LoadNextLevelAsync(){
		ao = SceneManager.LoadSceneAsync (scene);
		yield return ao;
	}
}
