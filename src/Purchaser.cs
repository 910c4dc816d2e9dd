using System;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.Purchasing.Extension;


/// <summary>
/// Unity IAP listener. It registers four products and records hints and the remove-ads flag in
/// PlayerPrefs.
/// </summary>
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// These ids must match the store configuration exactly; ProcessPurchase compares them
    /// ordinally.
    /// </summary>
    public static string Get10Hints = "com.alridex.baby.girl.house.cleanup.makeover.get10hints";

    public static string Get25Hints = "com.alridex.baby.girl.house.cleanup.makeover.get25hints";

    public static string NoAds = "com.alridex.baby.girl.house.cleanup.makeover.getnoads";
    
    public static string GetNoads_25Hints = "com.alridex.baby.girl.house.cleanup.makeover.getfullversion";

    public static Purchaser instance;

    // Unity IAP objects 
    private static IStoreController m_StoreController;
    /// <summary>
    /// Both references are static and are set together in OnInitialized. IsInitialized needs both,
    /// and Start skips initializing once they are set.
    /// </summary>
    private static IExtensionProvider m_StoreExtensionProvider;


    void Awake()
    {
        // The first Purchaser is kept across scene loads; later copies destroy themselves, so only
        // one listener receives store callbacks.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else
        {
            Destroy(gameObject);
        }
    }
    void Start()
    {
        if (m_StoreController == null)
        {
            this.InitializePurchasing();
        }
    }
    public void InitializePurchasing()
    {
        // If we have already connected to Purchasing ...
        if (IsInitialized())
        {
            return;
        }

  
        // Two consumables (10 and 25 hints) can be bought repeatedly; no-ads and the full version
        // are non-consumables.
        var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());

        builder.AddProduct(Get10Hints, ProductType.Consumable);
        builder.AddProduct(Get25Hints, ProductType.Consumable);
        builder.AddProduct(NoAds, ProductType.NonConsumable);
        builder.AddProduct(GetNoads_25Hints, ProductType.NonConsumable);


        // Asynchronous; the result arrives later in OnInitialized or OnInitializeFailed, and
        // BuyProductID only logs until then.
        UnityPurchasing.Initialize(this, builder);
  }

    bool IsInitialized()
    {
        return m_StoreController != null && m_StoreExtensionProvider != null;
    }

    public void BuyProductID(string productId)
    {
        Debug.LogError("ProductID" + productId);
        // If Purchasing has been initialized ...
        if (IsInitialized())
        {
            // ... look up the Product reference with the general product identifier and the Purchasing 
            // system's products collection.
            Product product = m_StoreController.products.WithID(productId);

            // If the look up found a product for this device's store and that product is ready to be sold ... 
            if (product != null && product.availableToPurchase)
            {
                Debug.LogError(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));// ... buy the product. Expect a response either through ProcessPurchase or OnPurchaseFailed asynchronously.
                m_StoreController.InitiatePurchase(product);
            }
            // Otherwise ...
            else
            {
                // ... report the product look-up failure situation  
                Debug.LogError("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase");
            }
        }
        // Otherwise ...
        else
        {
            // ... report the fact Purchasing has not succeeded initializing yet. Consider waiting longer or retrying initiailization.
            Debug.LogError("BuyProductID FAIL. Not initialized.");
        }
    }
    /// <summary>
    /// Only Apple platforms restore here; restored products come back through ProcessPurchase,
    /// which grants their rewards again.
    /// </summary>
    public void RestorePurchases()
    {
        // If Purchasing has not yet been set up ...
        if (!IsInitialized())
        {
            // ... report the situation and stop restoring. Consider either waiting longer, or retrying initialization.
            Debug.LogError("RestorePurchases FAIL. Not initialized.");
            return;
        }

        // If we are running on an Apple device ... 
        if (Application.platform == RuntimePlatform.IPhonePlayer ||
            Application.platform == RuntimePlatform.OSXPlayer ||
            Application.platform == RuntimePlatform.OSXEditor)
        {
            // ... begin restoring purchases

            // Fetch the Apple store-specific subsystem.
            var apple = m_StoreExtensionProvider.GetExtension<IAppleExtensions>();
            
            // Begin the asynchronous process of restoring purchases. Expect a confirmation response in 
            // the Action<bool> below, and ProcessPurchase if there are previously purchased products to restore.
            apple.RestoreTransactions((result) => {
                // The first phase of restoration. If no more responses are received on ProcessPurchase then 
                // no purchases are available to be restored.
                Debug.LogError("RestorePurchases continuing: " + result + ". If no further messages, no purchases available to restore.");
            });
        }
        // Otherwise ...
        else
        {
            // We are not running on an Apple device. No work is necessary to restore purchases.
            Debug.LogError("RestorePurchases FAIL. Not supported on this platform. Current = " + Application.platform);
        }
    }

    //  
    // --- IStoreListener
    //
    //This function is called when Purchasing is successfully initialized.

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        // Purchasing has succeeded initializing. Collect our Purchasing references.
        Debug.LogError("OnInitialized: PASS");

        // Overall Purchasing system, configured with products for this application.
        m_StoreController = controller;
        // Store specific subsystem, for accessing device-specific store features.
        m_StoreExtensionProvider = extensions;
    }
    //This function is called when Purchasing encounters a fatal error during initialization.

    public void OnInitializeFailed(InitializationFailureReason error)
    {
        // Purchasing set-up has not succeeded. Check error for reason.
        Debug.LogError("OnInitializeFailed InitializationFailureReason:" + error);
    }
    /// <summary>
    /// Maps the purchased id to its reward. With 7 hints saved, buying Get25Hints leaves TotalHints
    /// at 32.
    /// </summary>
    public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
    {
        // A consumable product has been purchased by this user.
        if (String.Equals(args.purchasedProduct.definition.id, Get10Hints, StringComparison.Ordinal))
        {
            Debug.LogError(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            AddHints(10);
        }
        
        
        // A consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, Get25Hints, StringComparison.Ordinal))
        {
            Debug.LogError(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            AddHints(25);
        }
        // Or ... a non-consumable product has been purchased by this user.
        else if (String.Equals(args.purchasedProduct.definition.id, NoAds, StringComparison.Ordinal))
        {
            Debug.LogError(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // Stored as the string "true", so readers must compare against that exact text.
            PlayerPrefs.SetString(SharedPref.removeAds, "true");


        }


        else if (String.Equals(args.purchasedProduct.definition.id, GetNoads_25Hints, StringComparison.Ordinal))
        {
            Debug.LogError(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
            // The full version grants both 25 hints and the remove-ads flag.
            AddHints(25);
            PlayerPrefs.SetString(SharedPref.removeAds, "true");

        }


        // Or ... an unknown product has been purchased by this user.
        else
        {
            // Unknown ids grant nothing but still fall through to Complete.
            Debug.LogError("Some Thing is Purchased !");
        }

        // Return a flag indicating whether this product has completely been received, or if the application needs 
        // to be reminded of this purchase at next app launch. Use PurchaseProcessingResult.Pending when still 
        // saving purchased products to the cloud, and when that save is delayed. 
        return PurchaseProcessingResult.Complete;
    }
    public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
    {
        // A product purchase attempt did not succeed. Check failureReason for more detail. Consider sharing 
        // this reason with the user to guide their troubleshooting actions.
        Debug.LogError(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
    }

    /// <summary>
    /// Item 1 is 10 hints, 2 is 25 hints, 3 is no ads and 4 is the full version; any other value
    /// does nothing. When offline it returns silently and no callback follows.
    /// </summary>
    public void BuyItems(int itemId)
    {
        // if has no internet return
        if (Application.internetReachability == NetworkReachability.NotReachable)
            return;
        
        switch (itemId)
        {
            // buy 10 hints
            case 1:
                // call buy product function
                Buy10Hints();
                break;
            // by 25 hints
            case 2:
                // call buy product function
                Buy25Hints();
                break;
            // remove ads
            case 3:
                // call buy product function
                BuyNoAds();
                break;

            // buy full version
            case 4:
                // call buy product function
                BuyFullVersion();
                break;

        }
    }
 
    // buy 10 hints
    void Buy10Hints()
    {
        BuyProductID(Get10Hints);

    }
    // buy 25 hints
    void Buy25Hints()
    {
        BuyProductID(Get25Hints);
    }

    // buy full version
    void BuyFullVersion()
    {
        BuyProductID(GetNoads_25Hints);
    }

    // buy remove ads
    void BuyNoAds()
    {
        BuyProductID(NoAds);
    }



    void AddHints (int h)
    {
        // A missing TotalHints reads as 0, so a first purchase of 10 leaves 10.
        PlayerPrefs.SetInt(SharedPref.TotalHints, PlayerPrefs.GetInt(SharedPref.TotalHints) + h);
    }

}
