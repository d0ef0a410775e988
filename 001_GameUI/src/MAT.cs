/*
 * Sends sessions and purchases to the Tune SDK from a scene singleton found by name. InitializeMAT
 * must run first: it initialises the SDK, sets the user id and name, and enables session
 * reporting. After that, every resume from pause reports a session. Both ReportPurchase overloads
 * send a purchase event with a single item, tagged with a running counter.
 */
using System;
using UnityEngine;
using TuneSDK;

public class MAT : MonoBehaviour
{
  private bool allowSessionReporting = false;
  
  static MAT _instance;
  
  String MAT_ADVERTISER_ID = "YOUR_ADVERTISER_ID";
  String MAT_CONVERSION_KEY = "YOUR_CONVERSION_KEY";

  /// <summary>
  /// Reference number for purchase events, starting at 100 and incremented after each report, so
  /// this instance sends 100, 101, 102 and so on.
  /// </summary>
  int advertiserIdCounter = 100;
  

  
  public static MAT Instance
  {
    get
    {
      if(_instance == null)
      {
       _instance = GameObject.Find("MAT").GetComponent<MAT>();
      }
      return _instance;
    }
  }

  
  
  
  
  public void InitializeMAT(bool existingUser, SocialConnection.SocialProfile user)
  {
    Tune.Init(MAT_ADVERTISER_ID, MAT_CONVERSION_KEY, Application.bundleIdentifier, false);
    Tune.SetDelegate(true);
    Tune.SetDebugMode(false);
    SetUser(existingUser, user);
    allowSessionReporting =true;
    ReportSession();
  }

  public void SetUser(bool exisitingUser, SocialConnection.SocialProfile user)
  {
   
    Tune.SetUserId(user.id);
    Tune.SetUserName(user.Name);
  
  }  




 public void ReportPurchase(Payments.Product product){

   if (product == null){
     return;
   }
   // The product price must be a numeric string, or Parse throws before any event is sent.
   double price = double.Parse(product.price);
   TuneItem item = new TuneItem();
   item.name = product.id;
   item.unitPrice = price;
   item.revenue = price;
   item.quantity = 1;
   Tune.MeasureEvent(new TuneEvent("purchase")
   {
     eventItems = new TuneItem[] {item},
     revenue = price,
     currencyCode = product.currency,
     advertiserRefId = advertiserIdCounter.ToString()//purchase order id
    });
   advertiserIdCounter++;


 }

 public void ReportPurchase(Mailbox.PlayerMailbox.MessagePurchaseInfo pi)
 {
   if (pi == null){
     return;
   }
   // The mailbox price is in hundredths: 499 becomes 4.99.
   double price = pi.price / 100d;
   TuneItem item = new TuneItem();
   item.name = pi.packId;
   item.unitPrice = price;
   item.revenue = price;
   item.quantity = 1;
   Tune.MeasureEvent(new TuneEvent("purchase")
   {
     eventItems = new TuneItem[] {item},
     revenue = price,
     currencyCode = pi.currency,
     advertiserRefId = advertiserIdCounter.ToString()//purchase order id
   });
   advertiserIdCounter++;
 }


 public  void ReportSession()
  {
    // False until InitializeMAT runs, so a resume before initialisation reports nothing.
    if (allowSessionReporting)
    {
      Tune.MeasureSession();
    }
  }
  

  void OnApplicationPause(bool pauseStatus)
  {
    if (!pauseStatus)
    {
      ReportSession();
    }
  }
  
  
}
