using System;
using UnityEngine;

/// <summary>
/// The scene's link to Game Center: signs the local player in, posts scores, achievement progress
/// and score challenges, and loads friends, their scores and pictures, and the challenges received
/// into Data.
/// </summary>
public class GameCenterDataManager : SocialServiceManager<GameCenterDataManager>
{
    protected override SocialNetwork Service
    {
        get { return SocialNetwork.GameCenter; }
    }

    /// <summary>
    /// Signs the local player in. onComplete is called once the player is signed in; a failed
    /// sign-in does not call it.
    /// </summary>
    public void Login(Action onComplete)
    {
        Service.SignIn(delegate(bool success)
        {
            if(success)
            {
                onComplete();
            }
        });
    }

    /// <summary>
    /// The signed-in local player's id; empty when signed out.
    /// </summary>
    public string LocalUserId
    {
        get { return Service.signedIn ? Service.localPlayer.id : string.Empty; }
    }

    /// <summary>
    /// True when a fetch of the friends (with their scores on the leaderboard, if one is named)
    /// started.
    /// </summary>
    public bool RequestFriendData(bool disregardCaching, string leaderboardId)
    {
        return RefreshUsers(disregardCaching, leaderboardId);
    }

    /// <summary>
    /// True when a fetch of the challenges received started.
    /// </summary>
    public bool RequestReceivedChallenges(bool disregardCaching)
    {
        return RefreshRequests(disregardCaching);
    }

    /// <summary>
    /// Posts the score to the leaderboard, which keeps the best. onComplete is called once, whether
    /// the post went through or not.
    /// </summary>
    public void PostUserScore(int score, int highScore, string leaderboardId, Action onComplete)
    {
        PostScore(leaderboardId, score, highScore, delegate(bool success) { onComplete(); });
    }

    /// <summary>
    /// Reports the progress, in percent, kept within 0 to 100.
    /// </summary>
    public void PostUserAchievementProgress(string achievementId, float progress)
    {
        Service.ReportAchievement(achievementId, Mathf.Clamp(progress, 0f, 100f));
    }

    /// <summary>
    /// Challenges the users to beat the score. onComplete is called once, whether the challenge went
    /// out or not.
    /// </summary>
    public void IssueScoreChallenge(int score, string leaderboardId, string message, string[] ids, Action onComplete)
    {
        SocialNetwork.Request challenge = new SocialNetwork.Request();
        challenge.to = ids;
        challenge.value = score;
        challenge.leaderboardId = leaderboardId;
        challenge.message = message;
        SendRequest(challenge, delegate(bool success) { onComplete(); });
    }

    /// <summary>
    /// Loads the user's picture into Data. onComplete(id, picture) is called once, with a null
    /// picture when there is none.
    /// </summary>
    public void RequestProfilePic(string id, Action<string, Texture2D> onComplete)
    {
        Service.LoadPicture(id, delegate(Texture2D pic)
        {
            if(pic != null)
            {
                Data.SetProfilePic(id, pic);
            }
            onComplete(id, pic);
        });
    }
}
