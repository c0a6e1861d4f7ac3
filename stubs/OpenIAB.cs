// Stand-in for the OpenIAB billing plug-in (namespace OnePF), not its code: no store is reached
// and no purchase is paid. The store's answers come on the next frame through
// OpenIABEventManager's events, as the plug-in's do.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OnePF
{
    public class OpenIAB_Android
    {
        public const string STORE_GOOGLE = "com.google.play";
    }

    public enum OptionsVerifyMode
    {
        VERIFY_EVERYTHING
    }

    public enum SearchStrategy
    {
        INSTALLER_THEN_BEST_FIT
    }

    public class Options
    {
        public int checkInventoryTimeoutMs;
        public int discoveryTimeoutMs;
        public bool checkInventory;
        public OptionsVerifyMode verifyMode;
        public string[] prefferedStoreNames;
        public string[] availableStoreNames;
        public Dictionary<string, string> storeKeys;
        public SearchStrategy storeSearchStrategy;
    }

    public class Purchase
    {
        /// <summary>
        /// Only the SKU is kept here; the plug-in's Purchase also carries the order id, token and
        /// other store data.
        /// </summary>
        public string Sku;
    }

    // The purchases owned and not yet consumed.
    public class Inventory
    {
        internal Dictionary<string, Purchase> purchases = new Dictionary<string, Purchase>();

        public bool HasPurchase(string sku)
        {
            return purchases.ContainsKey(sku);
        }

        public Purchase GetPurchase(string sku)
        {
            return purchases[sku];
        }
    }

    public class OpenIAB
    {
        static Dictionary<string, string> storeSkus = new Dictionary<string, string>();
        static Inventory inventory = new Inventory();
        static bool payNext;

        public static void mapSku(string sku, string storeName, string storeSku)
        {
            storeSkus[storeName + "/" + sku] = storeSku;
        }

        /// <summary>
        /// The options are ignored here and billing is always reported as supported, whereas the
        /// plug-in can raise billingNotSupportedEvent when no store is found.
        /// </summary>
        public static void init(Options options)
        {
            OpenIABEventManager.Answer(() => OpenIABEventManager.billingSupportedEvent?.Invoke());
        }

        // For tests only: the next purchase is paid.
        public static void payNextPurchase()
        {
            payNext = true;
        }

        public static void purchaseProduct(string sku)
        {
            if (!payNext)
            {
                OpenIABEventManager.Answer(() => OpenIABEventManager.purchaseFailedEvent?.Invoke(1, "Not paid: no store is reached"));
                return;
            }
            payNext = false;
            var purchase = new Purchase { Sku = sku };
            inventory.purchases[sku] = purchase;
            OpenIABEventManager.Answer(() => OpenIABEventManager.purchaseSucceededEvent?.Invoke(purchase));
        }

        /// <summary>
        /// The SKUs are ignored here and the whole held inventory is returned, whereas the plug-in
        /// asks the store about those SKUs.
        /// </summary>
        public static void queryInventory(string[] skus)
        {
            OpenIABEventManager.Answer(() => OpenIABEventManager.queryInventorySucceededEvent?.Invoke(inventory));
        }

        public static void consumeProduct(Purchase purchase)
        {
            if (!inventory.purchases.Remove(purchase.Sku))
            {
                OpenIABEventManager.Answer(() => OpenIABEventManager.consumePurchaseFailedEvent?.Invoke("Not owned: " + purchase.Sku));
                return;
            }
            OpenIABEventManager.Answer(() => OpenIABEventManager.consumePurchaseSucceededEvent?.Invoke(purchase));
        }
    }

    public class OpenIABEventManager : MonoBehaviour
    {
        public static Action billingSupportedEvent;
        public static Action<string> billingNotSupportedEvent;
        public static Action<Inventory> queryInventorySucceededEvent;
        public static Action<string> queryInventoryFailedEvent;
        public static Action<Purchase> purchaseSucceededEvent;
        public static Action<int, string> purchaseFailedEvent;
        public static Action<Purchase> consumePurchaseSucceededEvent;
        public static Action<string> consumePurchaseFailedEvent;

        static Queue<Action> answers = new Queue<Action>();
        static OpenIABEventManager manager;

        internal static void Answer(Action answer)
        {
            if (!manager)
            {
                manager = new GameObject("OpenIABEventManager").AddComponent<OpenIABEventManager>();
            }
            answers.Enqueue(answer);
        }

        // Raises the answers given before this frame; those they lead to come on the next.
        void Update()
        {
            for (int n = answers.Count; n > 0; n--)
            {
                answers.Dequeue()();
            }
        }
    }
}
