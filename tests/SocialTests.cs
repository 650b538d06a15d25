/*
 * Exercises the uScript social nodes for Game Center, Google Play, Facebook, the share sheet,
 * notifications and replay support. The tests set the static state of SocialNetwork,
 * PlayGamesPlatform and the native plugin classes directly. Most nodes start work on In and report
 * a frame later, so tests call Frames and then check events and flags such as Finished, Succeed,
 * Refreshing or UsingCache. The Game Center data manager caches players, scores and received
 * challenges. Its nodes read that cache, refresh it when forced or when older than cacheLifetime,
 * and index users by high score or by kind.
 */
using System.Linq;
using GooglePlayGames;
using Prime31;
using UnityEngine;
using Xunit;

public class SocialTests : SceneTest
{
    static SocialNetwork.Player Player(string id, string name, long score, bool installed = true)
    {
        // Scores are keyed by leaderboard id, and each player built here gets one under board, the
        // id that the refreshes and posts use.
        SocialNetwork.Player player = new SocialNetwork.Player { id = id, name = name, installed = installed };
        player.scores["board"] = score;
        return player;
    }

    static SocialNetwork.Request Challenge(string from, int value)
    {
        // Only sender and value are set; recipients, leaderboard and message stay unset.
        return new SocialNetwork.Request { from = from, value = value };
    }

    /// <summary>Game Center with the local player L and friends A, B (not installed), C and D;
    /// by score: C 300, A 150, D 150, L 120, B 90. Challenges received: C 500, A 200, A 110.</summary>
    static GameCenterDataManager GameCenterSignedIn()
    {
        SocialNetwork gc = SocialNetwork.GameCenter;
        gc.localPlayer = Player("L", "Lee", 120);
        gc.friends.Add(Player("A", "Ann", 150));
        gc.friends.Add(Player("B", "Bob", 90, false));
        gc.friends.Add(Player("C", "Cy", 300));
        gc.friends.Add(Player("D", "Di", 150));
        // Received in the order 110, 500, 200; the value-at-index node later lists them as 500,
        // 200, 110.
        gc.received.Add(Challenge("A", 110));
        gc.received.Add(Challenge("C", 500));
        gc.received.Add(Challenge("A", 200));
        GameCenterDataManager manager = new GameObject("GameCenter").AddComponent<GameCenterDataManager>();
        new uScriptAct_GC_Login().In();
        // Sign-in completes on the next frame, so one frame runs before the manager is returned.
        Frames(1);
        return manager;
    }

    static GameCenterDataManager GameCenterLoaded()
    {
        GameCenterDataManager manager = GameCenterSignedIn();
        // Both refreshes are forced, friends with their board scores and then challenges, and both
        // land after the single frame.
        new uScriptAct_GC_RefreshFriendList().In(true, "board");
        new uScriptAct_GC_RefreshReceivedChallenges().In(true);
        Frames(1);
        return manager;
    }

    static GameObject Owner()
    {
        // A plain GameObject handed to nodes through SetParent before their In is called.
        return new GameObject("Graph");
    }

    [Fact]
    public void GameCenterLoginSucceedsOnceAndIgnoresTriggersWhilePending()
    {
        new GameObject("GameCenter").AddComponent<GameCenterDataManager>();
        uScriptAct_GC_Login login = new uScriptAct_GC_Login();
        int succeeded = 0;
        login.LoginSucceed += (s, e) => succeeded++;

        // No account on the device: the sign-in fails and the node stays pending.
        login.In();
        Frames(2);
        Assert.Equal(0, succeeded);

        // OnDisable drops the pending sign-in, so the next In starts over now that a local player
        // exists.
        login.OnDisable();
        SocialNetwork.GameCenter.localPlayer = Player("L", "Lee", 0);
        login.In();
        Assert.True(login.Out);
        // A second trigger while the sign-in is pending is ignored: after two frames success
        // counts 1, not 2.
        login.In();
        Assert.Equal(0, succeeded);
        Frames(2);
        Assert.Equal(1, succeeded);
        Assert.True(SocialNetwork.GameCenter.signedIn);
    }

    [Fact]
    public void GooglePlayLoginFailsThenSucceedsOnce()
    {
        uScriptAct_GP_Login login = new uScriptAct_GP_Login();
        uScriptCon_GP_IsLoggedIn loggedIn = new uScriptCon_GP_IsLoggedIn();
        int succeeded = 0, failed = 0;
        login.LoginSucceed += (s, e) => succeeded++;
        login.LoginFailed += (s, e) => failed++;

        // canSignIn starts false, so one frame gives one failure and no success.
        login.In();
        Frames(1);
        Assert.Equal((0, 1), (succeeded, failed));

        PlayGamesPlatform.Instance.canSignIn = true;
        login.In();
        // Two triggers while pending still give one success after the frames.
        login.In();
        Assert.True(login.Out);
        Frames(2);
        Assert.Equal((1, 1), (succeeded, failed));
        loggedIn.In();
        Assert.True(loggedIn.True);
    }

    [Fact]
    public void GameCenterScoreAndAchievementReachTheService()
    {
        GameCenterLoaded();
        uScriptAct_GC_PostUserScore post = new uScriptAct_GC_PostUserScore();
        post.SetParent(Owner());
        int finished = 0;
        post.Finished += (s, e) => finished++;

        // The arguments are the score, the high score and the leaderboard; Finished waits for a
        // frame, then the board holds 130.
        post.In(130, 400, "board");
        Assert.Equal(0, finished);
        Frames(1);
        Assert.Equal(1, finished);
        Assert.Equal(130, SocialNetwork.GameCenter.localPlayer.scores["board"]);
        // The local user's loaded high score rises to the high score given.
        uScriptAct_GC_GetHighScoreWithId highScore = new uScriptAct_GC_GetHighScoreWithId();
        string text;
        int value;
        highScore.In("L", out text, out value);
        Assert.Equal(("400", 400), (text, value));

        // A lower score leaves the board's best.
        post.In(50, 50, "board");
        Frames(1);
        Assert.Equal(2, finished);
        Assert.Equal(130, SocialNetwork.GameCenter.localPlayer.scores["board"]);

        // A graph leaves the leaderboard socket hidden: no board is read, the known high scores
        // stay and a friend first seen reads 0.
        SocialNetwork.GameCenter.friends.Add(Player("E", "Eve", 500));
        // A null leaderboard id means no board is read: L keeps its 400 and the new friend E reads
        // 0, not its 500.
        new uScriptAct_GC_RefreshFriendList().In(true, null);
        Frames(1);
        highScore.In("L", out text, out value);
        Assert.Equal(400, value);
        highScore.In("E", out text, out value);
        Assert.Equal(0, value);

        // Progress is capped at 100, so 150 is stored as 100.0 while 40 is stored as given.
        new uScriptAct_GC_PostUserAchievementProgress().In("first", 150f);
        new uScriptAct_GC_PostUserAchievementProgress().In("second", 40f);
        Assert.Equal(100.0, SocialNetwork.GameCenter.achievements["first"]);
        Assert.Equal(40.0, SocialNetwork.GameCenter.achievements["second"]);
    }

    [Fact]
    public void GameCenterPostFinishesEvenWhenSignedOut()
    {
        new GameObject("GameCenter").AddComponent<GameCenterDataManager>();
        uScriptAct_GC_PostUserScore post = new uScriptAct_GC_PostUserScore();
        post.SetParent(Owner());
        int finished = 0;
        post.Finished += (s, e) => finished++;
        // Nobody is signed in, yet the post still finishes after one frame.
        post.In(10, 10, "board");
        Frames(1);
        Assert.Equal(1, finished);
    }

    [Fact]
    public void IssuedChallengeIsSentAndMarksItsRecipients()
    {
        GameCenterLoaded();
        uScriptAct_GC_IssueScoreChallenge issue = new uScriptAct_GC_IssueScoreChallenge();
        issue.SetParent(Owner());
        int finished = 0;
        issue.Finished += (s, e) => finished++;
        uScriptCon_GC_HasScoreChallengeBeenIssued issued = new uScriptCon_GC_HasScoreChallengeBeenIssued();

        // With nobody named nothing goes out, yet the node finishes.
        issue.In(200, "board", "Beat me", new string[0]);
        Frames(1);
        Assert.Equal(1, finished);
        Assert.Empty(SocialNetwork.GameCenter.sent);

        // Before the frame runs, the request is still in flight, so B does not test as issued yet.
        issue.In(200, "board", "Beat me", new[] { "B", "D" });
        issued.In("B");
        Assert.True(issued.False);
        Frames(1);
        Assert.Equal(2, finished);
        // A single request goes out from the local player L to both named ids, carrying value,
        // board and message.
        SocialNetwork.Request sent = Assert.Single(SocialNetwork.GameCenter.sent);
        Assert.Equal(("L", 200, "board", "Beat me"), (sent.from, sent.value, sent.leaderboardId, sent.message));
        Assert.Equal(new[] { "B", "D" }, sent.to);

        // Only named recipients test true; A was not named, and a null id is false.
        issued.In("B");
        Assert.True(issued.True);
        issued.In("A");
        Assert.True(issued.False);
        issued.In(null);
        Assert.True(issued.False);
    }

    [Fact]
    public void RefreshesFetchWhenForcedOrStaleAndOtherwiseUseTheCache()
    {
        // No manager, or one signed out: nothing is fetched.
        uScriptAct_GC_RefreshFriendList friends = new uScriptAct_GC_RefreshFriendList();
        uScriptAct_GC_RefreshReceivedChallenges challenges = new uScriptAct_GC_RefreshReceivedChallenges();
        // The first argument forces the fetch, and the second names the leaderboard, or null for
        // none.
        friends.In(false, null);
        challenges.In(false);
        Assert.True(friends.UsingCache && challenges.UsingCache);
        GameCenterDataManager manager = new GameObject("GameCenter").AddComponent<GameCenterDataManager>();
        // With a manager but no signed-in player, even forced refreshes use the cache.
        friends.In(true, "board");
        challenges.In(true);
        Assert.True(friends.UsingCache && challenges.UsingCache);
        // Destroying it leaves the manager made by GameCenterSignedIn as the only one in the
        // scene.
        Object.DestroyImmediate(manager.gameObject);

        manager = GameCenterSignedIn();
        uScriptAct_GC_GetUserCount count = new uScriptAct_GC_GetUserCount();
        uScriptAct_GC_GetReceivedChallengeCount received = new uScriptAct_GC_GetReceivedChallengeCount();
        int total, installed, challengeTotal, from, to;
        // Nothing has been loaded yet, so unforced refreshes still fetch.
        friends.In(false, "board");
        challenges.In(false);
        Assert.True(friends.Refreshing && challenges.Refreshing);
        Frames(1);
        count.In(out total, out installed);
        received.In(out challengeTotal, out from, out to);
        // 5 users are the local player plus four friends, and there are 3 received challenges.
        Assert.Equal((5, 3), (total, challengeTotal));

        // Fresh: the cache is used, and what changed on the service is not seen.
        SocialNetwork.GameCenter.friends.Add(Player("E", "Eve", 10));
        SocialNetwork.GameCenter.received.Add(Challenge("E", 20));
        friends.In(false, "board");
        challenges.In(false);
        Assert.True(friends.UsingCache && challenges.UsingCache);
        Frames(1);
        count.In(out total, out installed);
        received.In(out challengeTotal, out from, out to);
        Assert.Equal((5, 3), (total, challengeTotal));

        // Forcing fetches whatever the cache's age.
        friends.In(true, "board");
        Assert.True(friends.Refreshing);
        // With a lifetime of 0.1 s, ten frames of 1/60 s, about 0.167 s, make the challenge cache
        // stale, so the unforced refresh fetches.
        manager.cacheLifetime = 0.1f;
        Frames(10);
        challenges.In(false);
        Assert.True(challenges.Refreshing);
        Frames(1);
        count.In(out total, out installed);
        received.In(out challengeTotal, out from, out to);
        // E and its challenge are now loaded: 6 users and 4 challenges.
        Assert.Equal((6, 4), (total, challengeTotal));
    }

    [Fact]
    public void LoadedUsersAreCountedNamedScoredAndIndexed()
    {
        uScriptAct_GC_GetUserCount count = new uScriptAct_GC_GetUserCount();
        uScriptAct_GC_GetUserIdFromIndex idAt = new uScriptAct_GC_GetUserIdFromIndex();
        uScriptAct_GC_GetNameWithId name = new uScriptAct_GC_GetNameWithId();
        uScriptAct_GC_GetHighScoreWithId highScore = new uScriptAct_GC_GetHighScoreWithId();
        int total, installed, value;
        string id, fullName, text;

        GameCenterLoaded();
        count.In(out total, out installed);
        // Of the 5 users, 4 are installed; B is the only one built with installed false.
        Assert.Equal((5, 4), (total, installed));
        // By score: C 300, A 150, D 150, L 120, B 90. A and D tie on 150 and keep the order they
        // were added in.
        string[] byScore = Enumerable.Range(0, 5).Select(i => { idAt.In(i, SocialDataManager.UserListType.HighScore, out id); return id; }).ToArray();
        Assert.Equal(new[] { "C", "A", "D", "L", "B" }, byScore);
        // Index 3 of the Installed list is L.
        idAt.In(3, SocialDataManager.UserListType.Installed, out id);
        Assert.Equal("L", id);
        // An index past the end gives an empty id rather than throwing.
        idAt.In(5, SocialDataManager.UserListType.HighScore, out id);
        Assert.Equal("", id);

        name.In("D", out fullName);
        Assert.Equal("Di", fullName);
        // An unknown id gives an empty name; its high score reads "0" and 0.
        name.In("Z", out fullName);
        Assert.Equal("", fullName);
        highScore.In("C", out text, out value);
        Assert.Equal(("300", 300), (text, value));
        highScore.In("Z", out text, out value);
        Assert.Equal(("0", 0), (text, value));
    }

    [Fact]
    public void ProfilePictureIsRequestedThenServedFromTheCache()
    {
        uScriptAct_GC_GetProfilePicWithId node = new uScriptAct_GC_GetProfilePicWithId();
        Texture2D pic;
        // No manager: Failed on the next update.
        node.In("A", out pic);
        // Out fires on In itself; DrivenUpdate returns true while the request is pending or has an
        // outcome to report, and false once that has been reported.
        Assert.True(node.Out);
        Assert.True(node.DrivenUpdate(out pic));
        Assert.True(node.Failed);

        GameCenterLoaded();
        Texture2D picture = new Texture2D(2, 2);
        SocialNetwork.GameCenter.friends[0].picture = picture;

        node.In("A", out pic);
        Assert.True(node.Out);
        // The picture is not known yet, so pic stays null until the service answers on the next
        // frame.
        Assert.Null(pic);
        Assert.True(node.DrivenUpdate(out pic));
        Assert.False(node.Succeed || node.Failed);
        Frames(1);
        Assert.True(node.DrivenUpdate(out pic));
        Assert.True(node.Succeed);
        Assert.Same(picture, pic);
        Assert.False(node.DrivenUpdate(out pic));

        // The service no longer has it: a second look-up is served from Data at once.
        SocialNetwork.GameCenter.friends[0].picture = null;
        node.In("A", out pic);
        // The cached picture is returned by In itself, and the next update reports Succeed.
        Assert.Same(picture, pic);
        Assert.True(node.DrivenUpdate(out pic));
        Assert.True(node.Succeed);

        // An unknown id fails after a frame with a null picture.
        node.In("Z", out pic);
        Frames(1);
        Assert.True(node.DrivenUpdate(out pic));
        Assert.True(node.Failed);
        Assert.Null(pic);
    }

    [Fact]
    public void NextHighestScoreIsTheClosestGreaterUserOrChallenge()
    {
        GameCenterLoaded();
        uScriptAct_GC_GetNextHighestScore next = new uScriptAct_GC_GetNextHighestScore();
        uScriptAct_GC_GetUserIdFromIndex idAt = new uScriptAct_GC_GetUserIdFromIndex();
        uScriptAct_GC_GetReceivedChallengeValueAtIndex valueAt = new uScriptAct_GC_GetReceivedChallengeValueAtIndex();
        string id, indexed;
        bool isRequest;
        int index, value;

        // The arguments are the score, whether challenges count, three outputs, and a flag. Among
        // users the closest score above 100 is L's 120, at index 3 of the HighScore list.
        next.In(100, false, out id, out isRequest, out index, false);
        Assert.Equal(("L", false, 3), (id, isRequest, index));
        Assert.True(next.Success);
        // With the last argument true, L is passed over, and the next score is A's 150 at index 1.
        next.In(100, false, out id, out isRequest, out index, true);
        Assert.Equal(("A", 1), (id, index));
        // A tie goes to the first in the score list.
        next.In(130, false, out id, out isRequest, out index, false);
        Assert.Equal(("A", 1), (id, index));
        // The returned index is a position in the HighScore list, so looking it up gives back the
        // same id.
        idAt.In(index, SocialDataManager.UserListType.HighScore, out indexed);
        Assert.Equal(id, indexed);
        // No score is strictly above 300, since C's 300 only equals it: the id is empty, the index
        // is -1 and Failure fires.
        next.In(300, false, out id, out isRequest, out index, false);
        Assert.Equal(("", -1), (id, index));
        Assert.True(next.Failure);

        // Challenges: 110 from A is closer than L's 120.
        next.In(100, true, out id, out isRequest, out index, false);
        Assert.Equal(("A", true), (id, isRequest));
        // For a challenge the index refers to the RequestReceived list, where the value node finds
        // 110.
        idAt.In(index, SocialDataManager.UserListType.RequestReceived, out indexed);
        valueAt.In(index, out value);
        Assert.Equal(("A", 110), (indexed, value));
        // A's 150 is closer than the 200 challenge.
        next.In(130, true, out id, out isRequest, out index, false);
        Assert.Equal(("A", false, 1), (id, isRequest, index));
        // Only a challenge is above 300.
        next.In(300, true, out id, out isRequest, out index, false);
        // C's 500 challenge is index 0 of the received list, which is ordered highest value first.
        Assert.Equal(("C", true, 0), (id, isRequest, index));
        // Nothing exceeds 500, so isRequest is false and the index is -1.
        next.In(500, true, out id, out isRequest, out index, false);
        Assert.Equal(("", false, -1), (id, isRequest, index));
        Assert.True(next.Failure);
    }

    [Fact]
    public void ReceivedChallengesAreCountedValuedAndChecked()
    {
        GameCenterLoaded();
        uScriptAct_GC_IssueScoreChallenge issue = new uScriptAct_GC_IssueScoreChallenge();
        // Challenges are issued to B and to Z, an id with no loaded user.
        issue.In(100, "board", "", new[] { "B", "Z" });
        Frames(1);
        uScriptAct_GC_GetReceivedChallengeCount count = new uScriptAct_GC_GetReceivedChallengeCount();
        int total, from, to;
        count.In(out total, out from, out to);
        // Z was sent one but is not a loaded user.
        Assert.Equal((3, 2, 1), (total, from, to));

        uScriptAct_GC_GetReceivedChallengeValueAtIndex valueAt = new uScriptAct_GC_GetReceivedChallengeValueAtIndex();
        // Values come highest first; index 3 is past the end and gives 0.
        int[] values = Enumerable.Range(0, 4).Select(i => { int v; valueAt.In(i, out v); return v; }).ToArray();
        Assert.Equal(new[] { 500, 200, 110, 0 }, values);

        uScriptCon_GC_HasScoreChallengeBeenReceived received = new uScriptCon_GC_HasScoreChallengeBeenReceived();
        received.In("C");
        Assert.True(received.True);
        received.In("B");
        Assert.True(received.False);
        // An empty id matches no sender.
        received.In("");
        Assert.True(received.False);
    }

    [Fact]
    public void FacebookPostsRequestsRefreshesAndConditions()
    {
        SocialNetwork facebook = SocialNetwork.Facebook;
        facebook.localPlayer = new SocialNetwork.Player { id = "me" };
        facebook.friends.Add(new SocialNetwork.Player { id = "F" });
        facebook.received.Add(Challenge("F", 0));
        uScriptCon_FB_IsLoggedIn loggedIn = new uScriptCon_FB_IsLoggedIn();
        uScriptAct_FB_RefreshFriendList friends = new uScriptAct_FB_RefreshFriendList();
        uScriptAct_FB_RefreshAppRequests requests = new uScriptAct_FB_RefreshAppRequests();
        uScriptAct_FB_PostUserScore post = new uScriptAct_FB_PostUserScore();
        uScriptAct_FB_SendAppRequest send = new uScriptAct_FB_SendAppRequest();
        uScriptCon_FB_HasAppRequestBeenIssued issued = new uScriptCon_FB_HasAppRequestBeenIssued();
        uScriptCon_FB_HasAppRequestBeenReceived received = new uScriptCon_FB_HasAppRequestBeenReceived();
        int finished = 0;
        post.SetParent(Owner());
        send.SetParent(Owner());
        post.Finished += (s, e) => finished++;
        send.Finished += (s, e) => finished++;

        // No manager in the scene: no session.
        loggedIn.In();
        Assert.True(loggedIn.False);
        new GameObject("Facebook").AddComponent<FacebookDataManager>();
        // A manager that has not resumed the session yet: still none.
        loggedIn.In();
        Assert.True(loggedIn.False);
        // The manager resumes the session on its first frame, after which the condition reads
        // true.
        Frames(1);
        loggedIn.In();
        Assert.True(loggedIn.True);

        // The first unforced refreshes fetch because nothing is loaded; after a frame the same
        // calls use the cache.
        friends.In(false);
        requests.In(false);
        Assert.True(friends.Refreshing && requests.Refreshing);
        Frames(1);
        friends.In(false);
        requests.In(false);
        Assert.True(friends.UsingCache && requests.UsingCache);
        received.In("F");
        Assert.True(received.True);
        received.In("G");
        Assert.True(received.False);

        // The arguments are message, title, recipients and data, matched field by field below.
        send.In("Play with me", "Invite", new[] { "F" }, "level=3");
        post.In(50, 80);
        Frames(1);
        Assert.Equal(2, finished);
        SocialNetwork.Request sent = Assert.Single(facebook.sent);
        Assert.Equal(("Play with me", "Invite", "F", "level=3"), (sent.message, sent.title, sent.to[0], sent.data));
        // Here the single stored score is the second argument, 80, whereas the Game Center post
        // stored its first argument.
        Assert.Equal(80, facebook.localPlayer.scores.Values.Single());
        issued.In("F");
        Assert.True(issued.True);
        // The local player sent the request, so it does not count as issued to "me".
        issued.In("me");
        Assert.True(issued.False);
    }

    [Fact]
    public void GooglePlayPostsShowsDisplaysAndLogsOut()
    {
        PlayGamesPlatform platform = PlayGamesPlatform.Instance;
        uScriptAct_GP_PostUserScore score = new uScriptAct_GP_PostUserScore();
        uScriptAct_GP_PostUserAchievementProgress progress = new uScriptAct_GP_PostUserAchievementProgress();
        int succeeded = 0;
        score.PostSucceed += (s, e) => succeeded++;
        progress.PostSucceed += (s, e) => succeeded++;

        // Signed out: Out fires, nothing is posted or shown.
        score.In(500, 900, "lb");
        new uScriptAct_GP_ShowAchievementDisplay().In();
        Assert.True(score.Out);
        Frames(1);
        Assert.Equal(0, succeeded);
        Assert.Empty(platform.scores);
        // Signed out, nothing is shown, so display stays null.
        Assert.Null(platform.display);

        platform.canSignIn = true;
        new uScriptAct_GP_Login().In();
        Frames(1);
        score.In(500, 900, "lb");
        progress.In("ach", 50f);
        Frames(1);
        Assert.Equal(2, succeeded);
        // Out fired only on the signed-out path; after successful posts both read false.
        Assert.False(score.Out || progress.Out);
        // The posted score is the first argument, 500.
        Assert.Equal(500, platform.scores["lb"]);
        Assert.Equal(50.0, platform.achievements["ach"]);

        new uScriptAct_GP_ShowAchievementDisplay().In();
        // display records the last thing shown: the achievements view, then the board lb.
        Assert.Equal("achievements", platform.display);
        new uScriptAct_GP_ShowLeaderboardDisplay().In("lb");
        Assert.Equal("lb", platform.display);

        new uScriptAct_GP_Logout().In();
        uScriptCon_GP_IsLoggedIn loggedIn = new uScriptCon_GP_IsLoggedIn();
        loggedIn.In();
        Assert.True(loggedIn.False);
        new uScriptAct_GP_ShowAchievementDisplay().In();
        // After logout the show is ignored, so display keeps lb.
        Assert.Equal("lb", platform.display);
    }

    [Fact]
    public void ShareSheetReportsCompletedOrCancelledOnceAndNothingWhenUnavailable()
    {
        new GameObject("Sharing").AddComponent<SocialSharingInterface>();
        uScriptAct_OpenShareInterface share = new uScriptAct_OpenShareInterface();
        share.SetParent(Owner());
        int completed = 0, cancelled = 0;
        share.Completed += (s, e) => completed++;
        share.Cancelled += (s, e) => cancelled++;
        uScriptCon_FB_IsSharePromptAvailable facebook = new uScriptCon_FB_IsSharePromptAvailable();
        uScriptCon_TW_IsSharePromptAvailable twitter = new uScriptCon_TW_IsSharePromptAvailable();

        // With no share sheet available nothing opens, and both share conditions read false.
        share.In("Look", "http://example.com", "");
        facebook.In();
        twitter.In();
        Assert.Null(WELTAREXNativeSharing.sheetText);
        Assert.True(facebook.False && twitter.False);

        WELTAREXNativeSharing.shareSheetAvailable = WELTAREXNativeSharing.twitterAvailable = true;
        twitter.In();
        Assert.True(twitter.True);
        // Opened twice before the result: reported once.
        share.In("Look", "http://example.com", "");
        share.In("Look", "http://example.com", "");
        Assert.Equal("Look", WELTAREXNativeSharing.sheetText);
        // The sheet closes as done, which raises Completed once although it was opened twice.
        WELTAREXNativeSharing.CloseShareSheet(true, "twitter");
        Assert.Equal((1, 0), (completed, cancelled));

        share.In("Again", "", "");
        // Closing it as not done raises Cancelled.
        WELTAREXNativeSharing.CloseShareSheet(false, "");
        Assert.Equal((1, 1), (completed, cancelled));
    }

    [Fact]
    public void NotificationsAreCancelledAndTheBadgeCleared()
    {
        EtceteraAndroid.pendingNotifications.AddRange(new[] { 3, 7, 9 });
        uScriptAct_CancelLocalNotificationWithId cancel = new uScriptAct_CancelLocalNotificationWithId();
        cancel.In(7);
        // Cancelling -1, an id not pending, leaves the list unchanged.
        cancel.In(-1);
        Assert.Equal(new[] { 3, 9 }, EtceteraAndroid.pendingNotifications);
        new uScriptAct_CancelAllLocalNotification().In();
        Assert.Empty(EtceteraAndroid.pendingNotifications);

        WELTAREXNativePlugin.badgeCount = 5;
        // The badge count is reset to 0.
        new uScriptAct_ClearAppNotificationBadge().In();
        Assert.Equal(0, WELTAREXNativePlugin.badgeCount);
    }

    [Fact]
    public void ReplayNeedsEveryplayRecordingSeveralCoresAndNoTelevision()
    {
        uScriptCon_IsReplaySupported replay = new uScriptCon_IsReplaySupported();
        Everyplay.supported = Everyplay.recordingSupported = true;
        Everyplay.processorCount = 4;
        // Everyplay support, recording support and 4 cores together give True.
        replay.In();
        Assert.True(replay.True);
        WELTAREXNativePlugin.isTelevision = true;
        // A television device turns replay off even with all the other conditions met.
        replay.In();
        Assert.True(replay.False);
    }
}
