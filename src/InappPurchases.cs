/*
 * Sells products through OpenIAB on the Google store and records each successful purchase in
 * PlayerPrefs. Start maps product ids and initializes billing, and the button methods call
 * purchaseProduct and remember the requested id in Pid. OpenIAB callbacks, subscribed while the
 * component is enabled, read Pid to decide which PlayerPrefs value to set and then query the
 * inventory. A successful query stores the inventory and consumes the purchase matching Pid, and a
 * failed query, purchase or consume starts another query. The con label, when assigned, shows a
 * short status code for each step.
 */
using UnityEngine;
using System.Collections.Generic;
using OnePF;
using  UnityEngine.UI;
public class InappPurchases : MonoBehaviour
{  
	  [SerializeField]
	  private  Text dollars;
	  [SerializeField]
	  private  Text con;
	  /// <summary>
	  /// Id of the most recent purchase request. The success handler and the consume step go by
	  /// this field rather than the Purchase object the callback carries, so a second request made
	  /// before the first callback arrives makes that callback act on the newer id.
	  /// </summary>
	  private string Pid;
	  /// <summary>
	  /// Passed to OpenIAB in Start as the key for the Google store.
	  /// </summary>
	  public string PublicKey;
	  /// <summary>
	  /// The only id passed to queryInventory; every product id is also mapped to it in Start.
	  /// </summary>
	  private const string SKU = "sku";
  
	  // Inventory
	  private Inventory _inventory = null;
  
	  /// <summary>
	  /// Each handler added here is removed in OnDisable, so callbacks reach this component only
	  /// while it is enabled; adding a handler without its matching removal would leave a disabled
	  /// or destroyed object subscribed.
	  /// </summary>
	  void OnEnable ()
	  {
	 	OpenIABEventManager.billingSupportedEvent += billingSupportedEvent;
		OpenIABEventManager.billingNotSupportedEvent +=  billingNotSupportedEvent;
		OpenIABEventManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		OpenIABEventManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		OpenIABEventManager.purchaseSucceededEvent += purchaseSucceededEvent;
		OpenIABEventManager.purchaseFailedEvent += purchaseFailedEvent ; 
		OpenIABEventManager.consumePurchaseSucceededEvent +=consumePurchaseSucceededEvent ;
	    OpenIABEventManager.consumePurchaseFailedEvent +=consumePurchaseFailedEvent ;
	  }
  
	  void OnDisable ()
	  {
        OpenIABEventManager.billingSupportedEvent -= billingSupportedEvent;
        OpenIABEventManager.billingNotSupportedEvent -=  billingNotSupportedEvent;
        OpenIABEventManager.queryInventorySucceededEvent -= queryInventorySucceededEvent;
        OpenIABEventManager.queryInventoryFailedEvent -= queryInventoryFailedEvent;
        OpenIABEventManager.purchaseSucceededEvent -= purchaseSucceededEvent;
        OpenIABEventManager.purchaseFailedEvent -= purchaseFailedEvent ; 
        OpenIABEventManager.consumePurchaseSucceededEvent -=consumePurchaseSucceededEvent ;
        OpenIABEventManager.consumePurchaseFailedEvent -=consumePurchaseFailedEvent ;      
	  }
  	
  
	void Start ()
	{
        // Every product id, from the cash and gun items to levels 3 through 30 without 11 and 21,
        // is mapped against the same SKU name on the Google store.
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, SKU);
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_cash1");
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_cash2");
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_cash3");
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_gun1");
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_gun2");
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_gun3");
        OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "purchase_gun4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level3");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level4");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level5");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level6");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level7");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level8");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level9");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level10");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level12");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level13");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level14");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level15");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level16");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level17");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level18");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level19");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level20");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level22");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level23");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level24");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level25");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level26");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level27");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level28");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level29");
		OpenIAB.mapSku(SKU, OpenIAB_Android.STORE_GOOGLE, "level30");
        // Inventory is not checked at init because checkInventory is false, so in this class the
        // inventory first arrives through query(); the two timeouts are in milliseconds, 20 and 10
        // seconds.
        Options options = new Options ();
        options.checkInventoryTimeoutMs = 20000;
        options.discoveryTimeoutMs = 10000;
        options.checkInventory = false;
        options.verifyMode = OptionsVerifyMode.VERIFY_EVERYTHING;

        // Put the keys in the array and set available stores
        options.prefferedStoreNames = new [] { OpenIAB_Android.STORE_GOOGLE, };
        options.availableStoreNames = new [] { OpenIAB_Android.STORE_GOOGLE, };
        // PublicKey is read only here, so it must hold its value before Start runs.
        options.storeKeys = new Dictionary<string, string> { { OpenIAB_Android.STORE_GOOGLE, PublicKey }, };
        options.storeSearchStrategy = SearchStrategy.INSTALLER_THEN_BEST_FIT;
        OpenIAB.init(options);

	}

	void Update ()
	{

	}
    /// <summary>
    /// Each purchase method starts the store flow for a fixed id and then records that id in Pid;
    /// the result arrives later through the purchase events. The id strings must match the ones
    /// checked in purchaseSucceededEvent.
    /// </summary>
    public void PurchaseCash1()
    {
        string productName = "purchase_cash1";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;
    }
  
    public void PurchaseCash2()
    {
        string productName = "purchase_cash2";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;

    }
    public void PurchaseCash3()
    {
        string productName = "purchase_cash3";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;

    }
    public void Purchasegun1()
    {
        string productName = "purchase_gun1";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;

    }
    public void Purchasegun2()
    {
        string productName = "purchase_gun2";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;

    }
    public void Purchasegun3()
    {
        string productName = "purchase_gun3";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;

    }
    public void Purchasegun4()
    {
        string productName = "purchase_gun4";
        OpenIAB.purchaseProduct(productName);
        Pid = productName;

    }
	/// <summary>
	/// Level products follow the same pattern; there are no methods for level11 or level21.
	/// </summary>
	public void Level3()
	{
		string productName = "level3";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level4()
	{
		string productName = "level4";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level5()
	{
		string productName = "level5";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level6()
	{
		string productName = "level6";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level7()
	{
		string productName = "level7";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level8()
	{
		string productName = "level8";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level9()
	{
		string productName = "level9";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level10()
	{
		string productName = "level10";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level12()
	{
		string productName = "level12";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level13()
	{
		string productName = "level13";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level14()
	{
		string productName = "level14";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level15()
	{
		string productName = "level15";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level16()
	{
		string productName = "level16";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level17()
	{
		string productName = "level17";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level18()
	{
		string productName = "level18";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level19()
	{
		string productName = "level19";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level20()
	{
		string productName = "level20";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level22()
	{
		string productName = "level22";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level23()
	{
		string productName = "level23";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level24()
	{
		string productName = "level24";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level25()
	{
		string productName = "level25";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level26()
	{
		string productName = "level26";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level27()
	{
		string productName = "level27";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level28()
	{
		string productName = "level28";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level29()
	{
		string productName = "level29";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
	public void Level30()
	{
		string productName = "level30";
		OpenIAB.purchaseProduct(productName);
		Pid = productName;
	}
    /// <summary>
    /// Accepts any id; within this class it is the only way to reach the "remove_ads" and
    /// "android.test.purchased" branches of purchaseSucceededEvent.
    /// </summary>
    public void Purchase(string sku)
    {
        OpenIAB.purchaseProduct(sku);
        Pid = sku;
    }
  
    /// <summary>
    /// Consumes only when an inventory has been received and holds a purchase for sku; otherwise it
    /// returns without a call or event. Consuming lets the same product be bought again.
    /// </summary>
    public void Consume(string sku)
    {
        if (_inventory != null && _inventory.HasPurchase(sku))
        {
            OpenIAB.consumeProduct(_inventory.GetPurchase(sku)); 
        }
    }
    
    private void billingSupportedEvent()
    {
    }
    
    private void billingNotSupportedEvent(string error)
    {
        Debug.Log ("billingNotSupportedEvent: " + error);
    }
    
    /// <summary>
    /// Example: a purchase of purchase_gun1 succeeds, sets Gun1 and calls query(); this handler
    /// then stores the inventory and consumes purchase_gun1 if it is listed.
    /// </summary>
    private void queryInventorySucceededEvent(Inventory inventory)
    {
        Debug.Log ("queryInventorySucceededEvent: " + inventory);
        // Unity objects test false when unassigned, so each status write is skipped when no label
        // is set.
        if (con) {
            con.text = "qs";
        }
        if (inventory != null) {
            _inventory = inventory;
        }
        Consume (Pid);
    }
    
    /// <summary>
    /// Each failure immediately issues another query, so failures repeat for as long as the store
    /// keeps failing.
    /// </summary>
    private void queryInventoryFailedEvent(string error)
    {
     Debug.Log ("queryInventoryFailedEvent: " + error);
	if (con) {
		con.text = "qf";
	}        
	query();
    }
    
    /// <summary>
    /// Rewards are chosen from Pid, not from the purchase argument. The cash, gun and remove-ads
    /// checks are separate ifs while the level ids form one else-if chain; only one can match
    /// because Pid holds a single value.
    /// </summary>
    private void purchaseSucceededEvent(Purchase purchase)
    {
		if(con)
		{
          con.text ="purchased";
		 }
        Debug.Log ("purchaseSucceededEvent: " + purchase);

        // The test id adds 100 to the stored cash and refreshes the dollars label if it is
        // assigned.
        if (Pid == "android.test.purchased") {
            PlayerPrefs.SetInt ("cash", PlayerPrefs.GetInt ("cash") + 100);
            if (dollars) {
                dollars.text = PlayerPrefs.GetInt ("cash").ToString ();
            }
        }
        if(Pid=="remove_ads")
        {
            // Stores the remove-ads flag and hides all four banner placements through AdsManager
            // at once.
            PlayerPrefs.SetInt("Removeads",1);
			AdsManager.Instance.HideAdmobLargeBannerAtBottomLeft();
			AdsManager.Instance.HideAdmobSmallBannerAtTopLeft();
            AdsManager.Instance.HideAdmobSmallBannerAtTopRight();
            AdsManager.Instance.HideAdmobLargeBannerAtBottomRight();
        }
        if(Pid=="purchase_cash1")
        {
            PlayerPrefs.SetInt("cash1",1);
        }
        if(Pid=="purchase_cash2")
        {
            PlayerPrefs.SetInt("cash2",1);
        }
        if(Pid=="purchase_cash3")
        {
            PlayerPrefs.SetInt("cash3",1);
        }
        if(Pid=="purchase_gun1")
        {
            PlayerPrefs.SetInt("Gun1",1);
        }
        if(Pid=="purchase_gun2")
        {
            PlayerPrefs.SetInt("Gun2",1);
        }
        if(Pid=="purchase_gun3")
        {
            PlayerPrefs.SetInt("Gun3",1);
        }
        if(Pid=="purchase_gun4")
        {
            PlayerPrefs.SetInt("Gun4",1);
        }
		// Each levelN product unlocks the key one number lower, e.g. level3 sets lv2 and level22
		// sets lv21.
		if(Pid=="level3")
		{
            PlayerPrefs.SetInt("lv2",1);
		}
		else if(Pid=="level4")
		{
            PlayerPrefs.SetInt("lv3",1);
		}
		else if(Pid=="level5")
		{
            PlayerPrefs.SetInt("lv4",1);
		}
		else if(Pid=="level6")
		{
            PlayerPrefs.SetInt("lv5",1);
		}
		else if(Pid=="level7")
		{
            PlayerPrefs.SetInt("lv6",1);
		}
		else if(Pid=="level8")
		{
            PlayerPrefs.SetInt("lv7",1);
		}
		else if(Pid=="level9")
		{
            PlayerPrefs.SetInt("lv8",1);
		}
		else if(Pid=="level10")
		{
            PlayerPrefs.SetInt("lv9",1);
		}
		else if(Pid=="level12")
		{
            PlayerPrefs.SetInt("lv11",1);
		}
		else if(Pid=="level13")
		{
            PlayerPrefs.SetInt("lv12",1);
		}
		else if(Pid=="level14")
		{
            PlayerPrefs.SetInt("lv13",1);
		}
		else if(Pid=="level15")
		{
            PlayerPrefs.SetInt("lv14",1);
		}
		else if(Pid=="level16")
		{
            PlayerPrefs.SetInt("lv15",1);
		}
		else if(Pid=="level17")
		{
            PlayerPrefs.SetInt("lv16",1);
		}
		else if(Pid=="level18")
		{
            PlayerPrefs.SetInt("lv17",1);
		}
		else if(Pid=="level19")
		{
            PlayerPrefs.SetInt("lv18",1);
		}
		else if(Pid=="level20")
		{
            PlayerPrefs.SetInt("lv19",1);
		}
		else if(Pid=="level22")
		{
            PlayerPrefs.SetInt("lv21",1);
		}
		else if(Pid=="level23")
		{
            PlayerPrefs.SetInt("lv22",1);
		}
		else if(Pid=="level24")
		{
            PlayerPrefs.SetInt("lv23",1);
		}
		else if(Pid=="level25")
		{
            PlayerPrefs.SetInt("lv24",1);
		}
		else if(Pid=="level26")
		{
            PlayerPrefs.SetInt("lv25",1);
		}
		else if(Pid=="level27")
		{
            PlayerPrefs.SetInt("lv26",1);
		}
		else if(Pid=="level28")
		{
            PlayerPrefs.SetInt("lv27",1);
		}
		else if(Pid=="level29")
		{
            PlayerPrefs.SetInt("lv28",1);
		}
		else if(Pid=="level30")
		{
            PlayerPrefs.SetInt("lv29",1);
		}
        // Querying after the reward leads to queryInventorySucceededEvent, which consumes the
        // product just bought.
        query();
    }
    
    /// <summary>
    /// The query here also runs Consume(Pid), so if the failed product is already owned in the
    /// inventory it gets consumed without any reward being granted.
    /// </summary>
    private void purchaseFailedEvent(int errorCode, string errorMessage)
    {
        Debug.Log ("purchaseFailedEvent: " + errorMessage);
	if (con) {
		con.text = "purchasefailed";
	}
	query ();
    }
    
    /// <summary>
    /// Only updates the status; the reward was already granted in purchaseSucceededEvent.
    /// </summary>
    private void consumePurchaseSucceededEvent(Purchase purchase)
    {
        Debug.Log ("consumePurchaseSucceededEvent: " + purchase);
	if (con) {
		con.text = "consumed";
	}
    }
    
    /// <summary>
    /// The query that follows the status write retries the consume through
    /// queryInventorySucceededEvent.
    /// </summary>
    private void consumePurchaseFailedEvent(string error)
    {
        Debug.Log ("consumePurchaseFailedEvent: " + error);
	if (con) {
		con.text = "ntcnsmd";
	}	query();
    }
    /// <summary>
    /// Results arrive through queryInventorySucceededEvent or queryInventoryFailedEvent.
    /// </summary>
    public void query()
    {
        OpenIAB.queryInventory(new[] { SKU });
    }
}
