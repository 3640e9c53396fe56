/*
 * Loads LevelName in the background, mirrors its progress in a fill image, and lets the new scene
 * take over once progress passes 0.8.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class LoadingManager : MonoBehaviour
{
    public Text loadingText;
    public string LevelName;
    AsyncOperation asyncOper ;
    public Image fill;
     float num;
    #region Methods
    void Start()
    {
        startLoading();
    }
    public void startLoading()
    {
        StartCoroutine(load());
 
    }
    IEnumerator load()
    {
        // Runs inside Start up to the first yield, before the first Update, so Update finds
        // asyncOper set.
        asyncOper = Application.LoadLevelAsync(LevelName);
        asyncOper.allowSceneActivation = false; 
        yield return asyncOper;

    }
    void READY()
    {
        loadingText.text = "BE READY";
    }
    public void ActivateScene()
    {
        asyncOper.allowSceneActivation = true; 
    }
    void Update()
    {

        fill.fillAmount = asyncOper.progress;
        // With activation held, progress stops at 0.9, so 0.8 is a point it can reach.
        if (asyncOper.progress > 0.8f)
        {
            READY();
            ActivateScene();
        }
    }
    #endregion
}
