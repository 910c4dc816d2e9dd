// Stand-in for the in-app purchase store (namespaces UnityEngine.Purchasing and
// UnityEngine.Purchasing.Extension): only what Purchaser and the tests call. No store is reachable
// here, so it answers unpaid: every purchase fails with PaymentDeclined. Only a test may set
// UnityPurchasing.Paid; then a purchase goes through to ProcessPurchase.
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing.Extension;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable,
        NonConsumable
    }

    public enum PurchaseProcessingResult
    {
        Complete
    }

    public enum PurchaseFailureReason
    {
        PaymentDeclined
    }

    // This store never fails to initialize.
    public enum InitializationFailureReason
    {
    }

    public class StandardPurchasingModule
    {
        public static StandardPurchasingModule Instance()
        {
            return new StandardPurchasingModule();
        }
    }

    public class ConfigurationBuilder
    {
        internal ProductCollection products = new ProductCollection();

        public static ConfigurationBuilder Instance(StandardPurchasingModule module)
        {
            return new ConfigurationBuilder();
        }

        public void AddProduct(string id, ProductType type)
        {
            products.all.Add(new Product(id));
        }
    }

    public class ProductDefinition
    {
        public string id;

        // One store only, so its own id is the product's id.
        public string storeSpecificId;
    }

    public class Product
    {
        public ProductDefinition definition;

        public bool availableToPurchase = true;

        internal Product(string id)
        {
            definition = new ProductDefinition { id = id, storeSpecificId = id };
        }
    }

    public class ProductCollection
    {
        internal List<Product> all = new List<Product>();

        public Product WithID(string id)
        {
            return all.Find(product => product.definition.id == id);
        }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct;
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);

        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RestoreTransactions(Action<bool> callback);
    }

    public class UnityPurchasing
    {
        // False: the store declines every purchase. Only a test sets it.
        public static bool Paid;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store(listener, builder.products);
            listener.OnInitialized(store, store);
        }
    }

    // The store's controller, and its extensions too.
    class Store : IStoreController, IExtensionProvider, IAppleExtensions
    {
        IStoreListener listener;

        public ProductCollection products { get; private set; }

        public Store(IStoreListener listener, ProductCollection products)
        {
            this.listener = listener;
            this.products = products;
        }

        public void InitiatePurchase(Product product)
        {
            if (UnityPurchasing.Paid)
            {
                listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
            }
            else
            {
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
            }
        }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(object)this;
        }

        // Nothing was ever bought from this store, so nothing comes back.
        public void RestoreTransactions(Action<bool> callback)
        {
            callback(true);
        }
    }
}

namespace UnityEngine.Purchasing.Extension
{
    public interface IStoreExtension
    {
    }
}
