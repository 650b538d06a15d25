using Prime31;

/// <summary>
/// The scene's link to Google Play billing: it learns whether billing is supported and hands the
/// plugin's product data and purchase answers to its billing data.
/// </summary>
public class GoogleBillingEventManager : SingletonMonoBehavior<GoogleBillingEventManager>
{
    public bool BillingSupported { get; private set; }

    readonly GoogleBillingData data = new GoogleBillingData();

    public GoogleBillingData Data
    {
        get { return data; }
    }

    protected override void Awake()
    {
        base.Awake();
        GoogleIAB.billingSupportedEvent += OnBillingSupported;
        GoogleIAB.queryInventorySucceededEvent += Data.AddProducts;
        GoogleIAB.purchaseSucceededEvent += OnPurchaseSucceeded;
        GoogleIAB.purchaseFailedEvent += OnPurchaseFailed;
    }

    protected override void OnDestroy()
    {
        GoogleIAB.billingSupportedEvent -= OnBillingSupported;
        GoogleIAB.queryInventorySucceededEvent -= Data.AddProducts;
        GoogleIAB.purchaseSucceededEvent -= OnPurchaseSucceeded;
        GoogleIAB.purchaseFailedEvent -= OnPurchaseFailed;
        base.OnDestroy();
    }

    void OnBillingSupported()
    {
        BillingSupported = true;
    }

    void OnPurchaseSucceeded(string productId)
    {
        Data.PurchaseAnswered(productId, true);
    }

    void OnPurchaseFailed(string productId, string error)
    {
        Data.PurchaseAnswered(productId, false);
    }
}
