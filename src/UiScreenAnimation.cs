/*
 * Pops a UI panel in and out by scaling its child with iTween; ActivateScreen shows it unless the
 * game is over, except for the object named PauseScreen, and DisableScreen shrinks it over 0.5 s
 * before deactivating. OnDisable resets the child scale to zero so each show grows from nothing.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UiScreenAnimation : MonoBehaviour {

    public GameObject child;
    public GamePlayManager GameplayMgr;
	// Use this for initialization
	void OnEnable () {
        // Fallback lookup when the field is unset in the Inspector, done here because OnEnable
        // fires before Start.
        if(!GameplayMgr)
            GameplayMgr = FindObjectOfType(typeof(GamePlayManager)) as GamePlayManager;
        iTween.ScaleTo(child.gameObject, iTween.Hash("x",1, "y", 1, "easeType", "easeInOutExpo", "time", 0.5f));
    }

    private void Start()
    {
        if (!GameplayMgr)
        {
            GameplayMgr = FindObjectOfType(typeof(GamePlayManager)) as GamePlayManager;
        }
    }

    // Update is called once per frame
    void Update () {
		
	}

    public void ActivateScreen()
    {
        if (!GameplayMgr.gameover || transform.name == "PauseScreen")
        {
            gameObject.SetActive(true);
            // Starting from zero scale makes the tween grow the panel to full size.
            child.transform.localScale = Vector2.zero;
            iTween.ScaleTo(child.gameObject, iTween.Hash("x", 1, "y", 1, "easeType", "easeInOutExpo", "time", 0.5f));
        }
    }

    IEnumerator Disable()
    {
        iTween.ScaleTo(child.gameObject, iTween.Hash("x", 0, "y", 0, "easeType", "easeInOutExpo", "time", 0.5f));
        // Waits for the 0.5-second shrink to finish; deactivating sooner would cut the tween
        // short.
        yield return new WaitForSeconds(.5f);
        gameObject.SetActive(false);
    }

    private void OnDisable()
    {
        child.transform.localScale = Vector2.zero;
    }
    public void DisableScreen()
    {
        StartCoroutine(Disable());
    }



}
