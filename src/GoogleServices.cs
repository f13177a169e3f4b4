/*
 * When the scene starts, reads the saved Recorde value and reports it to a leaderboard. For each
 * threshold from 100 to 500 that the value reaches, it increments the matching achievement and
 * reports it at full progress. The thresholds stack, so a value of 350 triggers the first three
 * achievements. It then waits until an ad is ready and shows it. The other methods open the
 * leaderboard or achievement screens, or load the scene at build index cena. Every result callback
 * ignores its success flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GoogleServices : MonoBehaviour
{

    private static int scoreLeaderboard;
    private bool jaAvaliou;
    public int cena;
    public string idAndroid = "market://details?id=com.google.earth";

    // Use this for initialization
    void Start()
    {
        // GetInt returns 0 when the key is absent, so a new player reports 0 and reaches no
        // threshold.
        scoreLeaderboard = PlayerPrefs.GetInt("Recorde");
        print(scoreLeaderboard);

        // Atualiza o score através do leaderboard
        Social.ReportScore(scoreLeaderboard, "YOUR_LEADERBOARD_ID", (bool success) =>
        {

        });

        if (scoreLeaderboard >= 100)
        {

            // Atualiza as conquistas através do score = 100
            PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_1", 1, (bool success) =>
            {
            });
            // Progress 100.0 marks the achievement as complete under the Social API.
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_1", 100.0d, (bool success) =>
            {
            });
        }

        if (scoreLeaderboard >= 200)
        {

            // Atualiza as conquistas através do score = 200
            PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_2", 2, (bool success) =>
            {
            });
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_2", 100.0d, (bool success) =>
            {
            });
        }

        if (scoreLeaderboard >= 300)
        {

            // Atualiza as conquistas através do score = 300
            PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_3", 3, (bool success) =>
            {
            });
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_3", 100.0d, (bool success) =>
            {
            });
        }

        if (scoreLeaderboard >= 400)
        {

            // Atualiza as conquistas através do score = 400
            PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_4", 4, (bool success) =>
            {
            });
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_4", 100.0d, (bool success) =>
            {
            });
        }

        if (scoreLeaderboard >= 500)
        {

            // Atualiza as conquistas através do score = 500
            PlayGamesPlatform.Instance.IncrementAchievement("YOUR_ACHIEVEMENT_ID_5", 5, (bool success) =>
            {
            });
            Social.ReportProgress("YOUR_ACHIEVEMENT_ID_5", 100.0d, (bool success) =>
            {
            });
        }

        StartCoroutine(ShowAdWhenReady());

    }

    public void TopPlayers()
    {
        Social.ShowLeaderboardUI();
    }

    public void Conquista()
    {
        Social.ShowAchievementsUI();
    }

    public void Configuracoes()
    {
        SceneManager.LoadScene(cena);
    }

    IEnumerator ShowAdWhenReady()
    {
        // Polls once per frame with no time limit, so the coroutine runs until an ad is ready or
        // this object is destroyed.
        while (!Advertisement.IsReady())
        {
            yield return null;
        }

        Advertisement.Show();
    }
}
