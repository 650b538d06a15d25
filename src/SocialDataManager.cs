using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The loaded social data of one service (Game Center or Facebook): its users with their names,
/// high scores and pictures, the requests (App Requests, Score Challenges) received from them and
/// the users sent one. Users are kept sorted by high score, highest first, and received requests
/// by value, highest first, so an index found by one look-up can be used in another.
/// </summary>
public class SocialDataManager
{
    /// <summary>The sorted lists an index may refer to.</summary>
    public enum UserListType
    {
        /// <summary>All loaded users, by high score.</summary>
        HighScore,
        /// <summary>The loaded users with the game installed, by high score.</summary>
        Installed,
        /// <summary>The received requests, by value; each gives its sender.</summary>
        RequestReceived,
        /// <summary>The loaded users sent a request, by high score.</summary>
        RequestSent
    }

    public class User
    {
        public string id;
        public string fullName = string.Empty;
        public int highScore;
        public bool installed;
    }

    public class Request
    {
        public string senderId;
        public int value;
    }

    List<User> users = new List<User>();
    List<Request> received = new List<Request>();
    readonly HashSet<string> sentTo = new HashSet<string>();
    readonly Dictionary<string, Texture2D> profilePics = new Dictionary<string, Texture2D>();

    /// <summary>Replaces the loaded users.</summary>
    public void SetUsers(IEnumerable<User> loaded)
    {
        users = loaded.ToList();
        SortUsers();
    }

    /// <summary>Raises a loaded user's high score to the given one if that is higher.</summary>
    public void RaiseHighScore(string id, int highScore)
    {
        User user = FindUser(id);
        if(user != null && highScore > user.highScore)
        {
            user.highScore = highScore;
            SortUsers();
        }
    }

    /// <summary>Replaces the received requests; equal values keep the order they came in.</summary>
    public void SetReceivedRequests(IEnumerable<Request> loaded)
    {
        received = loaded.OrderByDescending(r => r.value).ToList();
    }

    public void AddSentRequest(string id)
    {
        sentTo.Add(id);
    }

    public void SetProfilePic(string id, Texture2D pic)
    {
        profilePics[id] = pic;
    }

    public void GetHighScoreWithId(string id, out int highScore)
    {
        User user = FindUser(id);
        highScore = (user != null) ? user.highScore : 0;
    }

    public void GetNamesWithId(string id, out string fullName)
    {
        User user = FindUser(id);
        fullName = (user != null) ? user.fullName : string.Empty;
    }

    public void GetProfilePicWithId(string id, out Texture2D pic)
    {
        profilePics.TryGetValue(id, out pic);
    }

    public void GetUserCounts(out int total, out int installed)
    {
        total = users.Count;
        installed = users.Count(u => u.installed);
    }

    /// <summary>
    /// The id at the index within the list of the given type; empty when the index is outside it.
    /// </summary>
    public string GetUserIdAtIndex(int index, UserListType listType)
    {
        List<string> ids;
        switch(listType)
        {
            case UserListType.Installed:
                ids = users.Where(u => u.installed).Select(u => u.id).ToList();
                break;
            case UserListType.RequestReceived:
                ids = received.Select(r => r.senderId).ToList();
                break;
            case UserListType.RequestSent:
                ids = users.Where(u => sentTo.Contains(u.id)).Select(u => u.id).ToList();
                break;
            default:
                ids = users.Select(u => u.id).ToList();
                break;
        }
        return (index >= 0 && index < ids.Count) ? ids[index] : string.Empty;
    }

    /// <summary>
    /// The user, other than localId when one is given, whose high score is the lowest of those
    /// strictly above score; on a tie the one first in the HighScore list. Gives "", 0 and -1 when
    /// there is none.
    /// </summary>
    public string GetIdOfUserWithNextHighestScore(int score, string localId, out int foundScore, out int sortedIndex)
    {
        sortedIndex = -1;
        for(int i = 0; i < users.Count; i++)
        {
            bool excluded = !string.IsNullOrEmpty(localId) && users[i].id == localId;
            if(!excluded && users[i].highScore > score && (sortedIndex < 0 || users[i].highScore < users[sortedIndex].highScore))
            {
                sortedIndex = i;
            }
        }
        foundScore = (sortedIndex < 0) ? 0 : users[sortedIndex].highScore;
        return (sortedIndex < 0) ? string.Empty : users[sortedIndex].id;
    }

    /// <summary>
    /// The received request whose value is the lowest of those strictly above score (on a tie the
    /// first in the RequestReceived list), with its index in that list; gives "", 0 and -1 when
    /// there is none.
    /// </summary>
    public string GetIdOfUserWithNextHighestRequestValue(int score, out int requestValue, out int requestIndex)
    {
        requestIndex = -1;
        for(int i = 0; i < received.Count; i++)
        {
            if(received[i].value > score && (requestIndex < 0 || received[i].value < received[requestIndex].value))
            {
                requestIndex = i;
            }
        }
        requestValue = (requestIndex < 0) ? 0 : received[requestIndex].value;
        return (requestIndex < 0) ? string.Empty : received[requestIndex].senderId;
    }

    public int GetTotalRequestCount()
    {
        return received.Count;
    }

    /// <summary>
    /// How many loaded users were sent a request, then how many sent at least one.
    /// </summary>
    public void GetUserCountsWithRequest(out int sentToCount, out int receivedFromCount)
    {
        sentToCount = users.Count(u => sentTo.Contains(u.id));
        receivedFromCount = users.Count(u => HasRequestBeenReceivedFromUser(u.id));
    }

    /// <summary>The value of the received request at the index; 0 outside the list.</summary>
    public int GetRequestValueAtIndex(int index)
    {
        return (index >= 0 && index < received.Count) ? received[index].value : 0;
    }

    public bool HasRequestBeenSentToUser(string id)
    {
        return sentTo.Contains(id);
    }

    public bool HasRequestBeenReceivedFromUser(string id)
    {
        return !string.IsNullOrEmpty(id) && received.Exists(r => r.senderId == id);
    }

    User FindUser(string id)
    {
        return users.Find(u => u.id == id);
    }

    void SortUsers()
    {
        users = users.OrderByDescending(u => u.highScore).ThenBy(u => u.id, System.StringComparer.Ordinal).ToList();
    }
}
