/*
 * Keeps lifetime counts of games played and shapes matched in PlayerPrefs and mirrors them into
 * two UI texts; GamePlayManager calls the increments on each match and each game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameStatsManager : MonoBehaviour
{
    /// <summary>
    /// Read by GamePlayManager to pick milestone achievements and to post the total-match
    /// leaderboard.
    /// </summary>
    public int TotalShapesMatched;
    public int TotalGamesPlayed;

    public Text TotalGames;
    public Text TotalMatches;

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 for a missing key, so a first run starts both counters at zero.
        TotalGamesPlayed = PlayerPrefs.GetInt("TotalGames");
        TotalShapesMatched = PlayerPrefs.GetInt("TotalShapes");
        TotalGames.text = PlayerPrefs.GetInt("TotalGames").ToString();
        TotalMatches.text = PlayerPrefs.GetInt("TotalShapes").ToString();
    }


    private void Update()
    {

    }

    public void IncrementTotalGames(int value)
    {
        TotalGamesPlayed = TotalGamesPlayed + value;
        PlayerPrefs.SetInt("TotalGames", TotalGamesPlayed);
        TotalGames.text = PlayerPrefs.GetInt("TotalGames").ToString();
    }

    public void IncrementTotalMatches(int value)
    {
        TotalShapesMatched = TotalShapesMatched + value;
        PlayerPrefs.SetInt("TotalShapes", TotalShapesMatched);
        TotalMatches.text = PlayerPrefs.GetInt("TotalShapes").ToString();

    }
}
