using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using System;

public class GamePlayManager : MonoBehaviour
{

    public bool TestMode;
    public bool InPlayMode;
    public bool gameover;

    public GameObject ShapeObj;
    public GameObject PresentObj;
    public GameObject TimerObj;
    public GameObject SlidingObj;
    public List<GameObject> MatchiObjList;
    public List<GameObject> MainShapeList;
    public GameObject MenuScreen;
    public GameObject GameScreen;
    public GameObject WatchVideoScreen;
    public GameObject GameOverScreen;
    public GameObject SplashScreen;

    public float dist;
    public float leftBorder;
    public float rightBorder;
    public float topBoarder;
    public float bottomBoarder;

    public int Score;
    public Image ScoreFill;
    public float ScoreFactor;
    public Text PresentScoreTxt;
    public Text PresentScoreTxt_GameOver;
    public Text BestScoreTxt;

    public int StarCount;
    public int GameCount;

    public List<Color> colorsList;

    GameStatsManager StatMgr;
    AdsManager AdsMgr;
    AudioManager AudioMgr;
    ServicesManager Services;
    IEnumerator Resuming;

    public AudioClip SuccessClip;
    public AudioClip FailureClip;
    public AudioClip StarClip;
    public AudioClip BgClip;
    public AudioClip ButtonClick;

    void Start()
    {
        StatMgr = GetComponent<GameStatsManager>();
        AdsMgr = GetComponent<AdsManager>();
        AudioMgr = GetComponent<AudioManager>();
        Services = GetComponent<ServicesManager>();
        Score = 0;
        GameCount = 0;
        AdjustScoreFill();
        InPlayMode = false;
        GetScreenEdges();
        Invoke("DeactivateSplashScreen", 5f);

    }

    public void DeactivateSplashScreen()
    {
        AudioMgr.PlayBg(BgClip);
        SplashScreen.SetActive(false);
    }



    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            if (!EventSystem.current.IsPointerOverGameObject())
            {
                ActivateNextShape();
            }
        }

    }

    public bool IsInPlayMode()
    {
        return InPlayMode;
    }

    public void PauseGame()
    {
        if (!gameover)
        {
            InPlayMode = false;
        }

    }

    public void ResumeGame()
    {
        if (Resuming != null)
        {
            StopCoroutine(Resuming);
        }
        Resuming = Resume();
        StartCoroutine(Resuming);



    }


    IEnumerator Resume()
    {
        StartCoroutine(Timer());
        yield return new WaitForSeconds(1.5f);
        InPlayMode = true;
    }

    public void Reset()
    {
        Time.timeScale = 1f;
        if (SlidingObj)
        {
            Destroy(SlidingObj);
        }

    }

    public void RestartGame()
    {
        SettingGame();

    }

    public void RestartGamePlay()
    {
        RestartGame();
    }

    public void SettingGame()
    {
        InPlayMode = true;
        gameover = false;
        Score = 0;
        AdjustScoreFill();
        PresentScoreTxt.text = Score.ToString();
        ScoreFactor = .1f;
        StarCount = 0;
        ActivateShape();
    }

    IEnumerator Timer()
    {
        TimerObj.SetActive(true);
        Text time = TimerObj.transform.GetChild(2).GetComponent<Text>();
        time.text = 3.ToString();
        yield return new WaitForSeconds(.5f);
        time.text = 2.ToString();
        yield return new WaitForSeconds(.5f);
        time.text = 1.ToString();
        yield return new WaitForSeconds(.5f);
        time.text = 0.ToString();
        TimerObj.SetActive(false);
    }


    IEnumerator StartGamePlay()
    {

        StartCoroutine(Timer());
        Reset();
        AdsMgr.ShowBanner();
        yield return new WaitForSeconds(1.5f);
        RestartGame();




    }

    public void StartGame()
    {
        MenuScreen.SetActive(false);
        GameScreen.SetActive(true);
        ActivateAnyShape();
        StartCoroutine(StartGamePlay());
    }

    private void ActivateAnyShape()
    {
        PresentScoreTxt.text = Score.ToString();
        int count = ShapeObj.transform.childCount;
        for (int i = 0; i < count; i++)
        {
            MatchiObjList.Add(ShapeObj.transform.GetChild(i).gameObject);
            ShapeObj.transform.GetChild(i).gameObject.SetActive(false);
        }
        int random = UnityEngine.Random.Range(0, 3);
        if (random >= 2)
        {
            ShapeObj.transform.GetChild(0).gameObject.SetActive(true);
            PresentObj = ShapeObj.transform.GetChild(0).gameObject;
        }
        else
        {
            ShapeObj.transform.GetChild(1).gameObject.SetActive(true);
            PresentObj = ShapeObj.transform.GetChild(1).gameObject;
        }
    }





    private void GetScreenEdges()
    {
        dist = (transform.position - Camera.main.transform.position).z;
        leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, dist)).x - 1.5f;
        rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, dist)).x + 1.5f;
        bottomBoarder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, dist)).y - 1.5f;
        topBoarder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, dist)).y + 1.5f;
        Debug.Log(leftBorder + "," + rightBorder + "," + topBoarder + "," + bottomBoarder);


    }

    public void ActivateNextShape()
    {
        if (InPlayMode)
        {
            if (MatchiObjList.Count > 1)
            {

                if (MatchiObjList[1].gameObject.activeInHierarchy)
                {
                    MatchiObjList[1].gameObject.SetActive(false);
                    MatchiObjList[0].gameObject.SetActive(true);
                    PresentObj = MatchiObjList[0].gameObject;

                }
                else
                {
                    MatchiObjList[0].gameObject.SetActive(false);
                    MatchiObjList[1].gameObject.SetActive(true);
                    PresentObj = MatchiObjList[1].gameObject;
                }
            }
        }


    }

    public void ActivateShape()
    {
        int random = UnityEngine.Random.Range(0, 6);
        if (random >= 3)
        {
            SlidingObj = Instantiate(MainShapeList[0]);
        }
        else
        {
            SlidingObj = Instantiate(MainShapeList[1]);
        }


    }
    public void IncrementScore()
    {
        AudioMgr.PlayInGameClip(SuccessClip);
        Score++;
        StatMgr.IncrementTotalMatches(1);
        UnlockAchievements(Score);
        AdjustScoreFill();
        AdjustScoreFactor();
        if (Score >= 10)
        {
            StarCount = 1;
            if (Score >= 25)
            {
                StarCount = 2;
                if (Score >= 40)
                {
                    StarCount = 3;
                }
            }
        }
        PresentScoreTxt.text = Score.ToString();
    }

    private void UnlockAchievements(int score)
    {

        switch (StatMgr.TotalShapesMatched)
        {
            case 1000:
                Social.ReportProgress(GPGSIds.achievement_semi_pro_matcher, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 5000:
                Social.ReportProgress(GPGSIds.achievement_professional_matcher, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 10000:
                Social.ReportProgress(GPGSIds.achievement_veteran_matcher, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 50000:
                Social.ReportProgress(GPGSIds.achievement_matching_master, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 100000:
                Social.ReportProgress(GPGSIds.achievement_matching_champ, 100f, (bool success) =>
                {
                    return;
                });

                break;
            default:
                break;
        }
        switch (score)
        {
            case 10:
                Social.ReportProgress(GPGSIds.achievement_match_10, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 30:
                Social.ReportProgress(GPGSIds.achievement_match_30, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 50:
                Social.ReportProgress(GPGSIds.achievement_match_50, 100f, (bool success) =>
                {
                    return;
                });
                break;
            case 100:
                Social.ReportProgress(GPGSIds.achievement_match_100, 100f, (bool success) =>
                {
                    return;
                });
                break;
            default:
                break;
        }


    }



    private void AdjustScoreFill()
    {
        ScoreFill.fillAmount = Score * .009f;
    }

    private void AdjustScoreFactor()
    {

        if (Score % 5 == 0)
        {
            ScoreFactor += .025f;
        }
        if (ScoreFactor >= .28f)
        {
            ScoreFactor = .28f;
        }

    }
    public void WrongMatch()
    {
        GameOverScreen.SetActive(true);
        PlayerPrefs.SetInt("score", Score);
        Score = 0;
        PresentScoreTxt.text = Score.ToString();

    }

    public void ActivateWatchVideoScreen()
    {
        WatchVideoScreen.SetActive(true);
    }

    IEnumerator WatchVideo()
    {
        InPlayMode = true;
        gameover = false;
        PresentObj.GetComponent<SpriteRenderer>().enabled = true;
        PresentObj.GetComponentInChildren<ParticleSystem>().Stop();
        StartCoroutine(Timer());

        yield return new WaitForSeconds(1.5f);
        ActivateShape();
    }


    public void WatchVideoPressed()
    {
        AdsMgr.ShowAd();
    }

    public void VideoWatchedStatus(bool VideoStatus)
    {
        if (VideoStatus)
        {
            StartCoroutine(WatchVideo());

        }
        else
        {
            WrongMatch();
        }

    }


    public void GameOver()
    {
        if (!TestMode)
        {
            AudioMgr.PlayInGameClip(FailureClip);
            SetGameCount();
            StatMgr.IncrementTotalGames(1);
            InPlayMode = false;
            gameover = true;
            PresentObj.GetComponentInChildren<ActivateParticles>().ActivateParticle();
            Camera.main.GetComponent<CameraShake>().shakeDuration = 1f;
            PresentScoreTxt_GameOver.text = Score.ToString();
            SetBestScore();
#if UNITY_ANDROID
            Handheld.Vibrate();
#endif
            Debug.Log("star Count :" + StarCount);
            if (Application.internetReachability != NetworkReachability.NotReachable)
            {
                Invoke("ActivateWatchVideoScreen", 1f);
            }
            else
            {
                Invoke("WrongMatch", 1f);
            }
        }
        else
        {
            ActivateShape();
        }


    }

    private void SetGameCount()
    {
        GameCount++;
        if (GameCount == 3)
        {
            GameCount = 0;
            AdsMgr.ShowInterstitialAd();
        }
    }

    public void PlayStarSound()
    {
        AudioMgr.PlayUiClip(StarClip);
    }

    public void PlayButtonClick()
    {
        AudioMgr.PlayUiClip(ButtonClick);
    }


    public void ActivateMenu()
    {
        GameOverScreen.SetActive(false);
        MenuScreen.SetActive(true);
        AdsMgr.HideBanner();
    }

    private void SetBestScore()
    {
        if (PlayerPrefs.GetInt("BestScore") < Score)
        {
            PlayerPrefs.SetInt("BestScore", Score);
        }
        BestScoreTxt.text = PlayerPrefs.GetInt("BestScore").ToString();

        Services.PostScoreToLeaderboard(GPGSIds.leaderboard_matching_leader, PlayerPrefs.GetInt("BestScore"));
        Services.PostScoreToLeaderboard(GPGSIds.leaderboard_total_match_leader, StatMgr.TotalShapesMatched);


    }

    public void QuitGame()
    {
        Application.Quit();
    }

    public void RateTheApp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.Zalsabex.TapToMatch");

    }
    public void MoreGames()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=GARVENIX+Media");

    }
}
