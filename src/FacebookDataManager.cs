using System;

/// <summary>
/// The scene's link to Facebook: resumes the session the Facebook SDK holds on the device, posts
/// the player's score, sends App Requests, and loads friends and the App Requests received into
/// Data.
/// </summary>
public class FacebookDataManager : SocialServiceManager<FacebookDataManager>
{
    /// <summary>
    /// Facebook keeps one score per player for the game; the service files it under this name.
    /// </summary>
    const string ScoreBoard = "app";

    /// <summary>
    /// True while the scene's manager has a Facebook session.
    /// </summary>
    public static bool LoggedIn
    {
        get { return InstanceExists && SocialNetwork.Facebook.signedIn; }
    }

    protected override SocialNetwork Service
    {
        get { return SocialNetwork.Facebook; }
    }

    void Start()
    {
        // The outcome is read through LoggedIn; nothing waits on it here.
        Service.SignIn(delegate(bool success) { });
    }

    /// <summary>
    /// True when a fetch of the friends, with their scores, started.
    /// </summary>
    public bool RequestFriendData(bool disregardCaching)
    {
        return RefreshUsers(disregardCaching, ScoreBoard);
    }

    /// <summary>
    /// True when a fetch of the App Requests received started.
    /// </summary>
    public bool RequestAppRequests(bool disregardCaching)
    {
        return RefreshRequests(disregardCaching);
    }

    /// <summary>
    /// Posts the higher of the two scores. onComplete gets the result, once.
    /// </summary>
    public void PostUserScore(int score, int highScore, Action<bool> onComplete)
    {
        PostScore(ScoreBoard, Math.Max(score, highScore), highScore, onComplete);
    }

    /// <summary>
    /// Sends an App Request to the users. onComplete gets the result, once.
    /// </summary>
    public void SendAppRequest(string[] ids, string message, string title, string data, Action<bool> onComplete)
    {
        SocialNetwork.Request request = new SocialNetwork.Request();
        request.to = ids;
        request.message = message;
        request.title = title;
        request.data = data;
        SendRequest(request, onComplete);
    }
}
