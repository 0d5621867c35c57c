// Stand-in for Unity Purchasing (in-app billing): no store. Products carry prices from a small
// catalog; the store answers unpaid, so every purchase ends in OnPurchaseFailed. Only a test's own
// call (TestStore.Pays) makes it pay, and then it hands ProcessPurchase a receipt naming the product.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, PaymentDeclined, ProductUnavailable, Unknown }
    public enum PurchaseProcessingResult { Complete, Pending }

    public static class GooglePlay { public const string Name = "GooglePlay"; }

    public interface IExtensionProvider { }
    public interface IPurchasingModule { }

    public interface IStoreListener
    {
        void OnInitializeFailed(InitializationFailureReason error);
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
    }

    public class IDs : IEnumerable
    {
        readonly Dictionary<string, string> ids = new Dictionary<string, string>();
        public void Add(string id, params string[] stores) { foreach (string s in stores) ids[s] = id; }
        public IEnumerator GetEnumerator() { return ids.GetEnumerator(); }
    }

    public class ProductDefinition { public string id; public ProductType type; }

    public class ProductMetadata
    {
        public string localizedPriceString;
        public decimal localizedPrice;
        public string isoCurrencyCode;
    }

    public class Product
    {
        public ProductDefinition definition;
        public ProductMetadata metadata;
        public string receipt;
    }

    public class ProductCollection { public Product[] all; }

    public class PurchaseEventArgs
    {
        public PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }
        public Product purchasedProduct;
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        public static StandardPurchasingModule Instance() { return new StandardPurchasingModule(); }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(IPurchasingModule module) { return new ConfigurationBuilder(); }
        public ConfigurationBuilder AddProduct(string id, ProductType type, IDs storeIDs)
        {
            // Ignores storeIDs and keeps only the id and type; Unity Purchasing uses them to map
            // the product to each store's own id.
            definitions.Add(new ProductDefinition { id = id, type = type });
            return this;
        }
    }

    /// <summary>The stand-in store's catalog and its one switch for tests.</summary>
    public static class TestStore
    {
        /// <summary>Prices in won, the amounts that IAP_Manager.PurchaseComplete counts.</summary>
        public static readonly Dictionary<string, int> Catalog = new Dictionary<string, int>
        {
            { "shop_sam_3300", 3300 }, { "shop_sam_5500", 5500 }, { "shop_sam_9900", 9900 },
            { "shop_sam_33000", 33000 }, { "shop_sam_55000", 55000 }, { "shop_spc_0", 2200 },
            { "shop_spc_1", 5500 }, { "shop_spc_2", 5500 }, { "shop_spc_3", 22000 },
            { "shop_ticket_1", 3300 }, { "shop_ticket_2", 5500 }, { "shop_spc_4", 11000 },
        };

        /// <summary>For tests only: the store takes payment.</summary>
        public static bool Pays;
        /// <summary>For tests only: the receipt handed over instead of one naming the product.</summary>
        public static string Receipt;
        static int transactions;

        internal static string ReceiptFor(Product p)
        {
            return Receipt ?? "{\"Store\":\"StandIn\",\"TransactionID\":\"T" + (++transactions) + "\",\"ProductId\":\"" + p.definition.id + "\"}";
        }
    }

    class StoreController : IStoreController, IExtensionProvider
    {
        readonly IStoreListener listener;
        public ProductCollection products { get; } = new ProductCollection();

        public StoreController(IStoreListener listener, ConfigurationBuilder builder)
        {
            this.listener = listener;
            // An id missing from TestStore.Catalog throws KeyNotFoundException here, where Unity's
            // store keeps such a product but marks it unavailable to buy.
            products.all = builder.definitions.Select(d => new Product
            {
                definition = d,
                metadata = new ProductMetadata
                {
                    localizedPrice = TestStore.Catalog[d.id],
                    localizedPriceString = "₩" + TestStore.Catalog[d.id].ToString("n0"),
                    isoCurrencyCode = "KRW",
                },
            }).ToArray();
        }

        public void InitiatePurchase(Product product)
        {
            if (!TestStore.Pays)
            {
                Console.WriteLine("purchase failed: " + product.definition.id + " (unpaid)");
                listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                return;
            }
            product.receipt = TestStore.ReceiptFor(product);
            // Calls ProcessPurchase at once and ignores its result, so a Pending answer is never
            // delivered again; Unity keeps pending purchases and hands them back until they are
            // confirmed.
            listener.ProcessPurchase(new PurchaseEventArgs(product));
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            StoreController controller = new StoreController(listener, builder);
            // Answers at once and never calls OnInitializeFailed; Unity Purchasing reports the
            // outcome later, once the store has replied.
            listener.OnInitialized(controller, controller);
        }
    }
}
