/*
 * String constants naming achievement and leaderboard IDs; GamePlayManager reports achievements
 * with them when the score or lifetime match count hits a milestone, and posts leaderboard scores
 * through ServicesManager.
 */
using UnityEngine;

public static class GPGSIds
{
    public const string achievement_veteran_matcher = "ACHIEVEMENT_VETERAN_MATCHER_ID";
    public const string achievement_match_100 ="ACHIEVEMENT_MATCH_100_ID";
    public const string achievement_match_50 ="ACHIEVEMENT_MATCH_50_ID";
    public const string achievement_matching_master ="ACHIEVEMENT_MATCHING_MASTER_ID";
    public const string achievement_matching_champ ="ACHIEVEMENT_MATCHING_CHAMP_ID";
    public const string achievement_match_30 ="ACHIEVEMENT_MATCH_30_ID";
    /// <summary>
    /// Posted with the best score kept in PlayerPrefs after each game over.
    /// </summary>
    public const string leaderboard_matching_leader ="LEADERBOARD_MATCHING_LEADER_ID";
    public const string achievement_professional_matcher ="ACHIEVEMENT_PROFESSIONAL_MATCHER_ID";
    public const string achievement_semi_pro_matcher ="ACHIEVEMENT_SEMI_PRO_MATCHER_ID";
    /// <summary>
    /// Posted with the lifetime TotalShapesMatched count.
    /// </summary>
    public const string leaderboard_total_match_leader ="LEADERBOARD_TOTAL_MATCH_LEADER_ID";
    public const string achievement_match_10 ="ACHIEVEMENT_MATCH_10_ID";
}
