// Stands in for the Game Center and Facebook services behind the studio's GameCenterDataManager and
// FacebookDataManager: one in-memory network per service, holding the account signed in on the
// device (none until a test seeds one), its friends with their scores and pictures, the requests
// (Facebook App Requests, Game Center score challenges) others sent, and what the game posted.
// Every answer comes back on the next frame.
using System;
using System.Collections.Generic;
using UnityEngine;

public class SocialNetwork
{
    public static SocialNetwork GameCenter { get; private set; } = new SocialNetwork();
    public static SocialNetwork Facebook { get; private set; } = new SocialNetwork();

    static SocialNetwork()
    {
        Time.Resetting += () => { GameCenter = new SocialNetwork(); Facebook = new SocialNetwork(); };
    }

    public class Player
    {
        public string id;
        public string name = "";
        /// <summary>Whether the player has the game installed.</summary>
        public bool installed;
        public Texture2D picture;
        /// <summary>The player's best score on each leaderboard.</summary>
        public readonly Dictionary<string, long> scores = new Dictionary<string, long>();
    }

    /// <summary>A request or challenge: sent by a player to others, with its score to beat.</summary>
    public class Request
    {
        public string from;
        public string[] to;
        public int value;
        public string leaderboardId, message, title, data;
    }

    /// <summary>The account on the device; null when there is none, and sign-in fails.</summary>
    public Player localPlayer;
    public readonly List<Player> friends = new List<Player>();
    /// <summary>Requests sent to the local player.</summary>
    public readonly List<Request> received = new List<Request>();
    /// <summary>Requests the local player sent.</summary>
    public readonly List<Request> sent = new List<Request>();
    /// <summary>The local player's progress on each achievement, in percent.</summary>
    public readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

    public bool signedIn { get; private set; }

    public void SignIn(Action<bool> onDone)
    {
        bool success = signedIn = localPlayer != null;
        ServiceReplies.Post(() => onDone(success));
    }

    /// <summary>The local player and the friends; null when not signed in.</summary>
    public void LoadPlayers(Action<Player[]> onDone)
    {
        Player[] players = null;
        if (signedIn)
        {
            players = new Player[friends.Count + 1];
            players[0] = localPlayer;
            friends.CopyTo(players, 1);
        }
        ServiceReplies.Post(() => onDone(players));
    }

    /// <summary>The player's picture; null when the player or picture is unknown.</summary>
    public void LoadPicture(string id, Action<Texture2D> onDone)
    {
        Player found = null;
        if (signedIn)
        {
            found = localPlayer.id == id ? localPlayer : friends.Find(p => p.id == id);
        }
        Texture2D picture = found == null ? null : found.picture;
        ServiceReplies.Post(() => onDone(picture));
    }

    /// <summary>The requests others sent to the local player; null when not signed in.</summary>
    public void LoadRequests(Action<Request[]> onDone)
    {
        Request[] requests = signedIn ? received.ToArray() : null;
        ServiceReplies.Post(() => onDone(requests));
    }

    /// <summary>Posts a score; the board keeps the local player's best.</summary>
    public void PostScore(string leaderboardId, long score, Action<bool> onDone)
    {
        bool success = signedIn && !string.IsNullOrEmpty(leaderboardId);
        if (success)
        {
            long best;
            localPlayer.scores.TryGetValue(leaderboardId, out best);
            localPlayer.scores[leaderboardId] = Math.Max(best, score);
        }
        ServiceReplies.Post(() => onDone(success));
    }

    public void ReportAchievement(string achievementId, double percent)
    {
        if (signedIn && !string.IsNullOrEmpty(achievementId))
        {
            achievements[achievementId] = percent;
        }
    }

    /// <summary>Sends a request to the players named; it fails when none is named.</summary>
    public void SendRequest(Request request, Action<bool> onDone)
    {
        bool success = signedIn && request.to != null && request.to.Length > 0;
        if (success)
        {
            request.from = localPlayer.id;
            sent.Add(request);
        }
        ServiceReplies.Post(() => onDone(success));
    }
}
