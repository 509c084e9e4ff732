// Stand-in for Prime31's Google Play billing plugin (GoogleIAB, GoogleIABManager, GooglePurchase,
// GoogleSkuInfo, Utils). It takes no payment and answers unpaid: only a test's own call to
// markPaidForTest makes a product count as bought.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId;
        public override string ToString() => "productId: " + productId;
    }

    public class GoogleSkuInfo
    {
        public string productId, price;
    }

    public static class GoogleIABManager
    {
        public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static event Action<string, string> purchaseCompleteAwaitingVerificationEvent;
        public static event Action<GooglePurchase> purchaseSucceededEvent;

        /// <summary>
        /// The product details list passed on is always empty in this stub, while the real plugin
        /// reports details such as price for the queried products.
        /// </summary>
        internal static void InventoryQueried(List<GooglePurchase> purchases) => queryInventorySucceededEvent?.Invoke(purchases, new List<GoogleSkuInfo>());

        internal static void Purchased(string productId) => purchaseSucceededEvent?.Invoke(new GooglePurchase { productId = productId });
    }

    public static class GoogleIAB
    {
        static HashSet<string> paid = new HashSet<string>();

        /// <summary>For tests only: the product counts as bought from now on.</summary>
        public static void markPaidForTest(string productId) => paid.Add(productId);

        public static void init(string publicKey) => Console.WriteLine("[Billing] init");

        public static void queryInventory(string[] skus)
        {
            var owned = skus.Where(paid.Contains).ToList();
            Console.WriteLine("[Billing] inventory of " + string.Join(", ", skus) + ": bought " + (owned.Count == 0 ? "none" : string.Join(", ", owned)));
            GoogleIABManager.InventoryQueried(owned.Select(s => new GooglePurchase { productId = s }).ToList());
        }

        public static void purchaseProduct(string sku)
        {
            Console.WriteLine("[Billing] purchase " + sku + (paid.Contains(sku) ? ": paid" : ": not paid"));
            if (paid.Contains(sku)) GoogleIABManager.Purchased(sku);
        }
    }

    public static class Utils
    {
        public static void logObject(object obj) => Console.WriteLine(JsonSerializer.Serialize(obj, new JsonSerializerOptions { IncludeFields = true }));
    }
}
