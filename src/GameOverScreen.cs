/*
 * Each time the game-over panel is enabled it scales up from zero, then reveals as many stars as
 * GamePlayManager.StarCount, one every half second with a shake, a particle burst and a delayed
 * sound, and shows the buttons after StarCount seconds. The star routine starts itself again once
 * per remaining star, using present as the index into Stars and Particles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GAF;
using GAF.Core;

public class GameOverScreen : MonoBehaviour {

    public GameObject[] Stars;
    public ParticleSystem[] Particles;

    public GameObject Buttons;

    GamePlayManager GamePlayMgr;

    int StarsCount;

    int present;

    float StarTime;
    // Use this for initialization
    void OnEnable ()
    {
        if (!GamePlayMgr)
        {
            GamePlayMgr = FindObjectOfType(typeof(GamePlayManager)) as GamePlayManager;
        }

        StartCoroutine(PlayGameOverAnim());
    }

    void Start()
    {
        if (!GamePlayMgr)
        {
            GamePlayMgr = FindObjectOfType(typeof(GamePlayManager)) as GamePlayManager;
        }
    }

    // Update is called once per frame
    void Update () {

    }

    void DisableStars()
    {
        foreach(GameObject obj in Stars)
        {
            obj.SetActive(false);
        }
    }

    IEnumerator PlayGameOverAnim()
    {
        transform.localScale = Vector2.zero;
        StarsCount = GamePlayMgr.StarCount;
        // The button delay equals the star count in seconds; for example, 3 stars wait 3 s while
        // the stars land at about 0.5, 1.0 and 1.5 s, and with 0 stars the buttons appear on the
        // next frame.
        StarTime = StarsCount;

        present = 0;

        Buttons.SetActive(false);

        DisableStars();
        
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "easeType", "easeInOutExpo", "time", 0.5));

        yield return new WaitForEndOfFrame();

        StartCoroutine(ActivateStar(StarsCount));

        yield return new WaitForSeconds(StarTime);

        Buttons.SetActive(true);
    }

    IEnumerator ActivateStar(int StarIndex)
    {
        if (StarsCount > 0)
        {
            yield return new WaitForSeconds(0.5f);
            // Stars and Particles need at least StarCount entries, since present runs from 0 up to
            // StarCount minus one.
            Stars[present].SetActive(true);
            iTween.ShakePosition(gameObject, iTween.Hash("x", 0.8, "y", 0.8, "easeType", "easeInOutExpo", "delay", 0.3, "time", 0.2));
            Particles[present].Play();

            Invoke("PlayStarSound", 0.2f);

            StarsCount--;
            present++;

            if (StarsCount > 0)
            {
                StartCoroutine(ActivateStar(StarsCount));
            }
            else
            {
                StopCoroutine(ActivateStar(StarsCount));
            }

        }
    }

    void PlayStarSound()
    {
        GamePlayMgr.PlayStarSound();
    }

    void OnDisable()
    {
        transform.localScale = Vector2.zero;
    }

}
