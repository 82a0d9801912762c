using System;
using System.Collections.Generic;
using UnityEngine;

public class BuyCashScript : MonoBehaviour
{
    private int SWIDTH;
    private int SHEIGHT;

    private bool onTimeclick = false;
    private bool mgamesclicked;

	void Start ()
    {
        SWIDTH = Screen.width;
        SHEIGHT = Screen.height;
        string key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        GoogleIAB.init(key);
        GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
        GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
        GoogleIABManager.consumePurchaseSucceededEvent += consumePurchaseSucceededEvent;
        GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
        GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
        onTimeclick = false;
        string[] skus = new string[5] { "com.norvatec.carcarriertrailertruck.noads", "com.norvatec.carcarriertrailertruck.40kcash", "com.norvatec.carcarriertrailertruck.80kcash", "com.norvatec.carcarriertrailertruck.300kcash", "com.norvatec.carcarriertrailertruck.650kcash" };
    }
	
	// Cash packs are consumables: the amount is granted once Google Play has consumed the purchase.
	private void consumePurchaseSucceededEvent( GooglePurchase purchase )
	{
        if (purchase.productId == "com.norvatec.carcarriertrailertruck.40kcash")
        {
            GameController.COINSCOLLECTED += 40000;
            PlayerPrefs.SetInt("PLAYERMONEY", GameController.COINSCOLLECTED);
        }

        if (purchase.productId == "com.norvatec.carcarriertrailertruck.80kcash")
        {
            GameController.COINSCOLLECTED += 80000;
            PlayerPrefs.SetInt("PLAYERMONEY", GameController.COINSCOLLECTED);
        }

        if (purchase.productId == "com.norvatec.carcarriertrailertruck.300kcash")
        {
            GameController.COINSCOLLECTED += 300000;
            PlayerPrefs.SetInt("PLAYERMONEY", GameController.COINSCOLLECTED);
        }

        if (purchase.productId == "com.norvatec.carcarriertrailertruck.650kcash")
        {
            GameController.COINSCOLLECTED += 650000;
            PlayerPrefs.SetInt("PLAYERMONEY", GameController.COINSCOLLECTED);
        }
	}

	private void purchaseSucceededEvent( GooglePurchase purchase )
	{
        onTimeclick = false;
        if (purchase.productId == "com.norvatec.carcarriertrailertruck.noads")
        {
            PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
        }
    
        if (purchase.productId == "com.norvatec.carcarriertrailertruck.40kcash" ||
            purchase.productId == "com.norvatec.carcarriertrailertruck.80kcash" ||
            purchase.productId == "com.norvatec.carcarriertrailertruck.300kcash" ||
            purchase.productId == "com.norvatec.carcarriertrailertruck.650kcash")
        {
            GoogleIAB.consumeProduct(purchase.productId);
        }
            
    }
	
	
	// Listens for purchase fail events. Full error info is provided so you can decide whether to display anything to the user when an error occurs.
	private void purchaseFailedEvent( string error, int errorCode )
	{
        onTimeclick = false;
        string[] skus = new string[5] {
            "com.norvatec.carcarriertrailertruck.noads", "com.norvatec.carcarriertrailertruck.40kcash",
            "com.norvatec.carcarriertrailertruck.80kcash",
            "com.norvatec.carcarriertrailertruck.300kcash", "com.norvatec.carcarriertrailertruck.650kcash" };
        
	}
	
	
	// Listens for query inventory fail events. Full error info is provided so you can decide whether to display anything to the user when an error occurs.
	private void queryInventoryFailedEvent( string error )
	{
	}
	
	// Listens for query inventory succeeded events
	private void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
        
        foreach (var prod in purchases)
        {
            if (prod.productId == "com.norvatec.carcarriertrailertruck.noads")
            {
                PlayerPrefs.SetString(GameEnums.NoAdsDone, "true");
            }

            if (prod.productId == "com.norvatec.carcarriertrailertruck.40kcash" ||
                prod.productId == "com.norvatec.carcarriertrailertruck.80kcash" ||
                prod.productId == "com.norvatec.carcarriertrailertruck.300kcash" ||
                prod.productId == "com.norvatec.carcarriertrailertruck.650kcash")
            {
                GoogleIAB.consumeProduct(prod.productId);
            }
        }
    }


    void Update ()
    {
		if (Input.GetMouseButtonDown(0))
        {
#if UNITY_ANDROID && !UNITY_EDITOR
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit raycastHit;
            if (Physics.Raycast(ray, out raycastHit, 10000.0f))
            {
                if (raycastHit.collider.gameObject.name == "BuyBtn1")
                {
                    print("clicked 1st");
                    GoogleIAB.purchaseProduct("com.norvatec.carcarriertrailertruck.40kcash", "payload that gets stored and returned");
                    onTimeclick = true;
                }
                if (raycastHit.collider.gameObject.name == "BuyBtn2")
                {
                    print("clicked 2st");
                    GoogleIAB.purchaseProduct("com.norvatec.carcarriertrailertruck.80kcash", "payload that gets stored and returned");
                    onTimeclick = true;
                }
                if (raycastHit.collider.gameObject.name == "BuyBtn3")
                {
                    print("clicked 3st");
                    GoogleIAB.purchaseProduct("com.norvatec.carcarriertrailertruck.300kcash", "payload that gets stored and returned");
                    onTimeclick = true;
                }
                if (raycastHit.collider.gameObject.name == "BuyBtn4")
                {
                    print("clicked 4st");
                    GoogleIAB.purchaseProduct("com.norvatec.carcarriertrailertruck.650kcash", "payload that gets stored and returned");
                    onTimeclick = true;
                }

                if (raycastHit.collider.gameObject.name == "BuyBtn5")
                {
                    
                    GoogleIAB.purchaseProduct("com.norvatec.carcarriertrailertruck.noads", "payload that gets stored and returned");
                    onTimeclick = true;
                }
            }
#endif
        }
		
	}

    

}
