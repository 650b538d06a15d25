using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// What GameCenterDataManager and FacebookDataManager share: the data loaded from their service,
/// and the refreshes that fill it. A refresh fetches again only when forced, or when the list it
/// loads is older than cacheLifetime.
/// </summary>
public abstract class SocialServiceManager<T> : SingletonMonoBehavior<T> where T : SocialServiceManager<T>
{
    /// <summary>
    /// Seconds a loaded user list or request list counts as fresh.
    /// </summary>
    public float cacheLifetime = 300f;

    readonly SocialDataManager data = new SocialDataManager();
    // Never loaded: older than any lifetime.
    float usersLoadedAt = float.NegativeInfinity;
    float requestsLoadedAt = float.NegativeInfinity;

    public SocialDataManager Data
    {
        get { return data; }
    }

    protected abstract SocialNetwork Service { get; }

    /// <summary>
    /// Starts loading the users (the local player and the friends), with their best scores on the
    /// leaderboard when one is named. False, and nothing fetched, when signed out or still fresh.
    /// </summary>
    protected bool RefreshUsers(bool disregardCaching, string leaderboardId)
    {
        if(!Service.signedIn || (!disregardCaching && IsFresh(usersLoadedAt)))
        {
            return false;
        }
        Service.LoadPlayers(delegate(SocialNetwork.Player[] players)
        {
            if(players != null)
            {
                usersLoadedAt = Time.realtimeSinceStartup;
                data.SetUsers(players.Select(p => ToUser(p, leaderboardId)));
            }
        });
        return true;
    }

    /// <summary>
    /// Starts loading the requests received. False, and nothing fetched, when signed out or still
    /// fresh.
    /// </summary>
    protected bool RefreshRequests(bool disregardCaching)
    {
        if(!Service.signedIn || (!disregardCaching && IsFresh(requestsLoadedAt)))
        {
            return false;
        }
        Service.LoadRequests(delegate(SocialNetwork.Request[] requests)
        {
            if(requests != null)
            {
                requestsLoadedAt = Time.realtimeSinceStartup;
                data.SetReceivedRequests(requests.Select(r => new SocialDataManager.Request { senderId = r.from, value = r.value }));
            }
        });
        return true;
    }

    /// <summary>
    /// Posts the score; once it is posted, the local user's loaded high score rises to highScore if
    /// that is higher. onComplete gets the result, once.
    /// </summary>
    protected void PostScore(string leaderboardId, int score, int highScore, Action<bool> onComplete)
    {
        SocialNetwork service = Service;
        service.PostScore(leaderboardId, score, delegate(bool success)
        {
            if(success)
            {
                data.RaiseHighScore(service.localPlayer.id, Math.Max(score, highScore));
            }
            onComplete(success);
        });
    }

    /// <summary>
    /// Sends the request; once it is sent, every recipient counts as sent one. onComplete gets the
    /// result, once.
    /// </summary>
    protected void SendRequest(SocialNetwork.Request request, Action<bool> onComplete)
    {
        Service.SendRequest(request, delegate(bool success)
        {
            if(success)
            {
                foreach(string id in request.to)
                {
                    data.AddSentRequest(id);
                }
            }
            onComplete(success);
        });
    }

    SocialDataManager.User ToUser(SocialNetwork.Player player, string leaderboardId)
    {
        SocialDataManager.User user = new SocialDataManager.User();
        user.id = player.id;
        user.fullName = player.name;
        user.installed = player.installed;
        if(string.IsNullOrEmpty(leaderboardId))
        {
            // No leaderboard read: the high score known so far stays.
            data.GetHighScoreWithId(player.id, out user.highScore);
        }
        else
        {
            long best;
            player.scores.TryGetValue(leaderboardId, out best);
            user.highScore = (int)best;
        }
        return user;
    }

    bool IsFresh(float loadedAt)
    {
        return Time.realtimeSinceStartup - loadedAt < cacheLifetime;
    }
}
