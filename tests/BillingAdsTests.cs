/*
 * Drives the billing, advertising and analytics uScript nodes the way a graph would: each test
 * calls a node's In, then reads its True and False flags, its out values, or what the services
 * recorded (GoogleIAB.owned, Analytics.transactions, the shown lists). Most tests first put the
 * needed manager component on a fresh GameObject through Manager<T>. Several show that the checks
 * stay False until the service has been initialized, loaded or cached. Purchases are observed
 * through PurchaseLog, which must subscribe before the purchases it should see. Where a result
 * appears only later, such as after Destroy or after the manager's first frame, the scene is
 * stepped with Frames before the check.
 */
using System.Collections.Generic;
using System.Globalization;
using ChartboostSDK;
using Prime31;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using Xunit;

public class BillingAdsTests : SceneTest
{
    /// <summary>
    /// Creates a new GameObject named after T and returns the component added to it. Callers that
    /// need the GameObject, such as the Supersonic test that destroys it, reach it through the
    /// component.
    /// </summary>
    static T Manager<T>() where T : Component
    {
        return new GameObject(typeof(T).Name).AddComponent<T>();
    }

    /// <summary>
    /// Returns a list that grows by one entry each time the billing manager raises PurchaseEvent,
    /// either "&lt;id&gt; bought" or "&lt;id&gt; failed". The handler captures the list, so entries
    /// keep arriving after this returns, but events raised before the call are not caught.
    /// </summary>
    static List<string> PurchaseLog(GoogleBillingEventManager billing)
    {
        var log = new List<string>();
        billing.Data.PurchaseEvent += (id, bought) => log.Add(id + (bought ? " bought" : " failed"));
        return log;
    }

    /// <summary>
    /// CanMakePurchases reports False with no manager, and still False with a manager alone; only
    /// after Init does it report True. The test also expects Init to leave the public key empty and
    /// signature checking on.
    /// </summary>
    [Fact]
    public void GoogleBillingInitMakesPurchasesPossible()
    {
        var canBuy = new uScriptCon_GB_CanMakePurchases();
        canBuy.In();
        Assert.True(canBuy.False);

        Manager<GoogleBillingEventManager>();
        canBuy.In();
        Assert.True(canBuy.False);

        new uScriptAct_GB_Init().In();
        canBuy.In();
        Assert.True(canBuy.True);
        Assert.Equal("", GoogleIAB.publicKey);
        Assert.True(GoogleIAB.autoVerifySignatures);
    }

    /// <summary>
    /// The catalogue lists only gems. After a request for gems and stars, only gems becomes
    /// available; an unlisted product and an empty id do not.
    /// </summary>
    [Fact]
    public void ProductDataArrivesAfterARequest()
    {
        Manager<GoogleBillingEventManager>();
        GoogleIAB.catalogue.Add(new GoogleSkuInfo { productId = "gems", title = "Gems", description = "A bag of gems", price = "$1.99", priceAmountMicros = 1990000, priceCurrencyCode = "USD" });
        var available = new uScriptCon_GB_IsProductAvailable();
        var get = new uScriptAct_GB_GetProductData();
        string title, description, price, formatted, currency;

        available.In("gems");
        Assert.True(available.False);
        get.In("gems", out title, out description, out price, out formatted, out currency);
        // Before any request, the product data comes back empty rather than failing.
        Assert.Equal("", title);

        new uScriptAct_GB_RequestProductData().In(new[] { "gems", "stars" });
        available.In("gems");
        Assert.True(available.True);
        available.In("stars");
        Assert.True(available.False);
        available.In("");
        Assert.True(available.False);

        // The raw amount in the device's culture, as Unity Analytics Transaction reads it.
        CultureInfo culture = CultureInfo.CurrentCulture;
        // A culture with a comma decimal point and a dot group separator. The 1990000 micros, that
        // is 1.99, come out as the price "1,99", while the formatted price keeps the store's
        // "$1.99". The transaction node, run under the same culture, must read that text back as
        // 1.99m.
        CultureInfo comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
        comma.NumberFormat.NumberDecimalSeparator = ",";
        comma.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.CurrentCulture = comma;
        get.In("gems", out title, out description, out price, out formatted, out currency);
        new uScriptAct_UA_Transaction().In("gems", price, currency, "", "sig");
        // The culture is restored before any assert, so a failing assert does not leave the comma
        // culture in place.
        CultureInfo.CurrentCulture = culture;
        Assert.Equal(new[] { "Gems", "A bag of gems", "1,99", "$1.99", "USD" }, new[] { title, description, price, formatted, currency });
        // The empty receipt is expected to be recorded as null, and the signature is kept as
        // given.
        Assert.Equal(new[] { new AnalyticsTransaction("gems", 1.99m, "USD", null, "sig") }, Analytics.transactions);
    }

    /// <summary>
    /// A purchase needs Init, a catalogue listing and a prior pay for that id. The log shows one
    /// failed entry for each purchase that lacks one of these, and nothing for a zero quantity or
    /// an empty id.
    /// </summary>
    [Fact]
    public void PurchasesAreAnsweredUnpaid()
    {
        var billing = Manager<GoogleBillingEventManager>();
        List<string> log = PurchaseLog(billing);
        var purchase = new uScriptAct_GB_PurchaseProduct();
        GoogleIAB.catalogue.Add(new GoogleSkuInfo { productId = "starter" });
        GoogleIAB.catalogue.Add(new GoogleSkuInfo { productId = "gems" });

        // Before init the store sells nothing, and after it only what it lists, paid or not.
        GoogleIAB.pay("starter");
        // starter is listed and paid, but Init has not run yet, so this purchase is expected to
        // fail.
        purchase.In("starter", 1);
        new uScriptAct_GB_Init().In();
        GoogleIAB.pay("not_sold");
        purchase.In("not_sold", 1);
        purchase.In("gems", 1);
        // Neither a quantity of 0 nor an empty id adds a log entry: the expected log holds only
        // the three failures.
        purchase.In("gems", 0);
        purchase.In("", 1);
        Assert.Equal(new[] { "starter failed", "not_sold failed", "gems failed" }, log);

        GoogleIAB.pay("gems");
        purchase.In("gems", 1);
        Assert.Equal(new[] { "starter failed", "not_sold failed", "gems failed", "gems bought" }, log);
        // Only the successful purchase leaves the product owned.
        Assert.Equal(new[] { "gems" }, GoogleIAB.owned);
    }

    /// <summary>
    /// Queuing holds purchases back until it is turned off, and then releases them in order.
    /// </summary>
    [Fact]
    public void ConsumablesAndQueuingReachTheBillingData()
    {
        var billing = Manager<GoogleBillingEventManager>();
        List<string> log = PurchaseLog(billing);
        var purchase = new uScriptAct_GB_PurchaseProduct();
        var queuing = new uScriptAct_GB_SetPurchaseQueuing();
        // coins is marked consumable before Init; unlock is not.
        new uScriptAct_GB_SetProductsConsumable().In(new[] { "coins" }, true);
        new uScriptAct_GB_Init().In();
        // Each id is listed and paid twice, once per loop pass, so each could be bought twice if
        // the store allows it.
        foreach(string id in new[] { "coins", "coins", "unlock", "unlock" })
        {
            GoogleIAB.catalogue.Add(new GoogleSkuInfo { productId = id });
            GoogleIAB.pay(id);
        }

        queuing.In(true);
        purchase.In("coins", 2);
        purchase.In("unlock", 2);
        Assert.Empty(log);

        queuing.In(false);
        // Quantity 2 gives two purchases of each id. coins, being consumable, is bought twice and
        // not kept. The second unlock fails although it was paid, and unlock alone stays owned.
        Assert.Equal(new[] { "coins bought", "coins bought", "unlock bought", "unlock failed" }, log);
        Assert.Equal(new[] { "unlock" }, GoogleIAB.owned);
    }

    /// <summary>
    /// Zone status goes from invalid before Configure, to loading once configured, to active after
    /// a request, and back to loading once the ad is shown. A disabled zone reports off, and an
    /// empty zone id reports undefined.
    /// </summary>
    [Fact]
    public void AdColonyZonesRequestAndShowVideos()
    {
        // vc is a rewarded zone worth 5 Coins, video is an ordinary zone, and off is a disabled
        // one.
        AdColony.Ads.dashboard["vc"] = new AdColony.Zone { IsRewarded = true, RewardName = "Coins", RewardAmount = 5 };
        AdColony.Ads.dashboard["video"] = new AdColony.Zone();
        AdColony.Ads.dashboard["off"] = new AdColony.Zone { Enabled = false };
        var status = new uScriptAct_AC_GetStatusForZone();
        var available = new uScriptCon_AC_IsVideoForVCAvailable();
        var request = new uScriptAct_AC_RequestVideoAd();
        string s, currency;
        int amount;

        Manager<AdColonyManager>();
        status.In(null, "vc", null, out s);
        Assert.Equal("invalid", s);
        new uScriptAct_AC_Configure().In(null, null, "app", new[] { "vc", "video", "off" }, null, null);
        status.In(null, "vc", null, out s);
        Assert.Equal("loading", s);
        status.In(null, "off", null, out s);
        Assert.Equal("off", s);
        status.In(null, "", null, out s);
        Assert.Equal("undefined", s);

        request.In(null, "vc", null);
        request.In(null, "video", null);
        status.In(null, "vc", null, out s);
        Assert.Equal("active", s);
        available.In(null, "vc", null);
        Assert.True(available.True);
        // video has loaded too, but it is not rewarded, so the rewarded-video check is False for
        // it.
        available.In(null, "video", null);
        Assert.True(available.False);

        new uScriptAct_AC_GetVideoForVCInfo().In(null, "vc", null, out currency, out amount);
        Assert.Equal(("Coins", 5), (currency, amount));
        // An unknown zone gives an empty currency and 0.
        new uScriptAct_AC_GetVideoForVCInfo().In(null, "nope", null, out currency, out amount);
        Assert.Equal(("", 0), (currency, amount));

        new uScriptAct_AC_ShowVideoForVC().In(null, "vc", null);
        new uScriptAct_AC_ShowVideoAd().In(null, "video", null);
        Assert.Equal(new[] { "vc", "video" }, AdColony.Ads.shown);
        status.In(null, "vc", null, out s);
        // Showing uses up the loaded ad, so vc drops back to loading and is no longer available.
        Assert.Equal("loading", s);
        available.In(null, "vc", null);
        Assert.True(available.False);

        // A missing zone list configures no zones.
        new uScriptAct_AC_Configure().In(null, null, "app", null, null, null);
        status.In(null, "vc", null, out s);
        Assert.Equal("invalid", s);
    }

    /// <summary>
    /// A loaded interstitial is reported for its own unit id only. Showing or releasing it clears
    /// it, and showing a released unit records nothing.
    /// </summary>
    [Fact]
    public void GoogleMobileAdsInterstitialsLoadShowAndRelease()
    {
        Manager<GoogleMobileAdsManager>();
        var loaded = new uScriptCon_GMA_HasLoadedInterstitial();
        string unit;

        new uScriptAct_GMA_LoadInterstitial().In("ios", "unit", out unit);
        Assert.Equal("unit", unit);
        loaded.In("ios", "unit", out unit);
        Assert.True(loaded.True);
        loaded.In("ios", "other", out unit);
        Assert.True(loaded.False);

        new uScriptAct_GMA_ShowInterstitial().In("ios", "unit", out unit);
        Assert.Equal(new[] { "unit" }, GoogleMobileAds.Api.InterstitialAd.shown);
        loaded.In("ios", "unit", out unit);
        Assert.True(loaded.False);

        new uScriptAct_GMA_LoadInterstitial().In("ios", "unit", out unit);
        new uScriptAct_GMA_ReleaseInterstitial().In("ios", "unit", out unit);
        loaded.In("ios", "unit", out unit);
        Assert.True(loaded.False);
        new uScriptAct_GMA_ShowInterstitial().In("ios", "unit", out unit);
        // Still one entry: the show after Release found nothing to show.
        Assert.Single(GoogleMobileAds.Api.InterstitialAd.shown);
    }

    /// <summary>
    /// Inits and a load before StartSDK leave both checks False. After StartSDK the rewarded video
    /// is available without a load, and the interstitial after another load.
    /// </summary>
    [Fact]
    public void SupersonicStartsInitsLoadsAndShows()
    {
        var manager = Manager<SupersonicManager>();
        var ready = new uScriptCon_SS_IsInterstitialReady();
        var video = new uScriptCon_SS_IsRewardedVideoAvailable();
        new uScriptAct_SS_InitInterstitial().In("iosKey", "googleKey");
        new uScriptAct_SS_InitRewardedVideo().In("iosKey", "googleKey");
        new uScriptAct_SS_LoadInterstitial().In();
        ready.In();
        video.In();
        Assert.True(ready.False && video.False);

        new uScriptAct_SS_StartSDK().In();
        new uScriptAct_SS_LoadInterstitial().In();
        ready.In();
        video.In();
        Assert.True(ready.True && video.True);

        new uScriptAct_SS_ShowInterstitial().In("Level");
        new uScriptAct_SS_ShowRewardedVideo().In(null);
        // Shows are recorded in order with their placement, null included.
        Assert.Equal(new[] { "Level", null }, Supersonic.shown);
        ready.In();
        // Showing uses up the interstitial until the next load.
        Assert.True(ready.False);

        new uScriptAct_SS_LoadInterstitial().In();
        ready.In();
        Assert.True(ready.True);
        // Object resolves to UnityEngine.Object here, since the file does not import the System
        // namespace itself. In Unity, Destroy takes effect after the current frame, so one frame
        // is stepped first; the checks then find no manager and report False.
        Object.Destroy(manager.gameObject);
        Frames(1);
        ready.In();
        video.In();
        Assert.True(ready.False && video.False);
    }

    /// <summary>
    /// Initialize is expected to use the second argument of each pair: gameId ends up "game", not
    /// "iosGame". Only the first Initialize counts.
    /// </summary>
    [Fact]
    public void UnityAdsInitializeOnceAndShowReadyPlacements()
    {
        Manager<UnityAdsManager>();
        var ready = new uScriptCon_UAds_IsAdReady();
        ready.In("iosVideo", "video");
        Assert.True(ready.False);

        new uScriptAct_UAds_Initialize().In("iosGame", "game");
        new uScriptAct_UAds_Initialize().In("iosGame", "second");
        Assert.Equal("game", Advertisement.gameId);
        ready.In("iosVideo", "video");
        Assert.True(ready.True);

        new uScriptAct_UAds_ShowAd().In("iosVideo", "video");
        // An empty placement in the second argument shows nothing, even with "iosVideo" in the
        // first.
        new uScriptAct_UAds_ShowAd().In("iosVideo", "");
        Assert.Equal(new[] { "video" }, Advertisement.shown);
    }

    /// <summary>
    /// The Chartboost checks answer per location name: Level holds an interstitial, Shop a rewarded
    /// video, and the default location more apps.
    /// </summary>
    [Fact]
    public void ChartboostAndAppLovinChecks()
    {
        var interstitial = new uScriptCon_CB_HasCachedInterstitial();
        var rewarded = new uScriptCon_CB_HasCachedRewardVideo();
        var moreApps = new uScriptCon_CB_HasCachedMoreApps();
        var visible = new uScriptCon_CB_IsImpressionVisible();
        Chartboost.cacheInterstitial(CBLocation.locationFromName("Level"));
        Chartboost.cacheRewardedVideo(CBLocation.locationFromName("Shop"));
        Chartboost.cacheMoreApps(CBLocation.Default);

        interstitial.In("Level");
        rewarded.In("Shop");
        moreApps.In();
        Assert.True(interstitial.True && rewarded.True && moreApps.True);
        // A null location reports False, and so does a rewarded video asked for at Level, where
        // none was cached.
        interstitial.In(null);
        rewarded.In("Level");
        Assert.True(interstitial.False && rewarded.False);

        // Showing the interstitial makes an impression visible.
        Chartboost.showInterstitial(CBLocation.locationFromName("Level"));
        visible.In();
        Assert.True(visible.True);

        var preloaded = new uScriptCon_AL_HasPreloadedInterstitialAd();
        var incentive = new uScriptCon_AL_IsIncentivizedInterstitialReady();
        preloaded.In();
        incentive.In();
        Assert.True(preloaded.False && incentive.False);
        // Preloading an ordinary interstitial does not make the incentivized one ready; that needs
        // LoadIncentInterstitial.
        AppLovin.PreloadInterstitial();
        preloaded.In();
        incentive.In();
        Assert.True(preloaded.True && incentive.False);
        AppLovin.LoadIncentInterstitial();
        incentive.In();
        Assert.True(incentive.True);
    }

    /// <summary>
    /// Everything is first made ready and only then is the television flag set. Afterwards each
    /// guarded check reports False and each guarded action records nothing.
    /// </summary>
    [Fact]
    public void TelevisionsSkipTheGuardedCalls()
    {
        AdColony.Ads.dashboard["vc"] = new AdColony.Zone();
        Manager<AdColonyManager>();
        Manager<GoogleMobileAdsManager>();
        Manager<SupersonicManager>();
        new uScriptAct_SS_StartSDK().In();
        new uScriptAct_SS_InitInterstitial().In("", "key");
        new uScriptAct_SS_LoadInterstitial().In();
        Chartboost.cacheInterstitial(CBLocation.locationFromName("Level"));
        Chartboost.showInterstitial(CBLocation.locationFromName("Level"));
        // The interstitial is cached again after being shown, so without the flag the Level check
        // below would report True.
        Chartboost.cacheInterstitial(CBLocation.locationFromName("Level"));
        AppLovin.PreloadInterstitial();
        Advertisement.Initialize("game", false);
        // The flag is set last, so all the setup above ran unguarded.
        WELTAREXNativePlugin.isTelevision = true;
        string s;

        new uScriptAct_AC_Configure().In(null, null, "app", new[] { "vc" }, null, null);
        new uScriptAct_AC_GetStatusForZone().In(null, "vc", null, out s);
        // Configure is skipped on a television, so the zone stays invalid.
        Assert.Equal("invalid", s);
        new uScriptAct_GMA_LoadInterstitial().In(null, "unit", out s);
        var gma = new uScriptCon_GMA_HasLoadedInterstitial();
        gma.In(null, "unit", out s);
        new uScriptAct_SS_ShowInterstitial().In("Level");
        Assert.Empty(Supersonic.shown);

        var ss = new uScriptCon_SS_IsInterstitialReady();
        var cb = new uScriptCon_CB_HasCachedInterstitial();
        var visible = new uScriptCon_CB_IsImpressionVisible();
        var al = new uScriptCon_AL_HasPreloadedInterstitialAd();
        var uads = new uScriptCon_UAds_IsAdReady();
        ss.In();
        cb.In("Level");
        visible.In();
        al.In();
        uads.In(null, "video");
        Assert.True(gma.False && ss.False && cb.False && al.False && uads.False);
        // The impression became visible before the flag was set, and this check still reports
        // True.
        Assert.True(visible.True);
    }

    /// <summary>
    /// The Android key is the one the session records. Parameter pairs with an empty name or a null
    /// value are dropped, name and value arrays of different lengths give no parameters, and an
    /// event with an empty name is not logged.
    /// </summary>
    [Fact]
    public void FlurryKeepsSessionsEventsAndTimedEvents()
    {
        new uScriptAct_FL_StartSession().In("iosKey", "androidKey");
        Assert.Equal(new[] { "androidKey" }, FlurryAnalytics.sessions);

        var log = new uScriptAct_FL_LogEvent();
        // Of the pairs name=Cave, ""=1 and score=null, only name=Cave survives.
        log.In("level", new[] { "name", "", "score" }, new object[] { "Cave", 1, null }, true);
        log.In("menu", new[] { "a" }, new object[] { "x", "y" }, false);
        log.In("", null, null, false);
        // Ending the timed level event adds score, stored as the text "42", and marks the event
        // ended.
        new uScriptAct_FL_EndTimedEvent().In("level", new[] { "score" }, new object[] { 42 });

        Assert.Equal(2, FlurryAnalytics.events.Count);
        FlurryEvent level = FlurryAnalytics.events[0];
        Assert.True(level.timed && level.ended);
        Assert.Equal(new Dictionary<string, string> { { "name", "Cave" }, { "score", "42" } }, level.parameters);
        FlurryEvent menu = FlurryAnalytics.events[1];
        Assert.False(menu.timed);
        // menu had one name for two values, so no parameter is kept.
        Assert.Empty(menu.parameters);
    }

    /// <summary>
    /// A pair with an empty name is dropped, and null arrays give empty data. A transaction is
    /// recorded only when the price parses in the current culture and the currency is not empty.
    /// </summary>
    [Fact]
    public void UnityAnalyticsCustomEventsAndTransactions()
    {
        var custom = new uScriptAct_UA_CustomEvent();
        custom.In("won", new[] { "level", "" }, new object[] { 3, "skip" });
        custom.In("lost", null, null);
        Assert.Equal(new[] { "won", "lost" }, Analytics.events.ConvertAll(e => e.name));
        Assert.Equal(new Dictionary<string, object> { { "level", 3 } }, Analytics.events[0].data);
        Assert.Empty(Analytics.events[1].data);

        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var transaction = new uScriptAct_UA_Transaction();
        // Under the invariant culture, "0.99" parses to 0.99m. "free" does not parse, and the
        // third call has no currency, so only this first call is recorded.
        transaction.In("gems", "0.99", "USD", "", "sig");
        transaction.In("gems", "free", "USD", "r", "s");
        transaction.In("gems", "1", "", "r", "s");
        CultureInfo.CurrentCulture = culture;
        Assert.Equal(new[] { new AnalyticsTransaction("gems", 0.99m, "USD", null, "sig") }, Analytics.transactions);
    }

    /// <summary>
    /// Placements set on the manager load during the first frame the scene steps, not at the moment
    /// the component is added.
    /// </summary>
    [Fact]
    public void AudienceNetworkInterstitialsLoadWithTheScene()
    {
        Manager<AudienceNetworkAdsManager>().interstitialPlacements = new[] { "menu" };
        var loaded = new uScriptCon_FBA_HasLoadedInterstitial();
        string placement;
        loaded.In("ios", "menu", out placement);
        Assert.True(loaded.False);

        Frames(1);
        loaded.In("ios", "menu", out placement);
        Assert.True(loaded.True);
        // The out value names the placement that was found.
        Assert.Equal("menu", placement);
        loaded.In("ios", "other", out placement);
        Assert.True(loaded.False);
    }
}
