/*
 * Serializable data holders for in-app purchases: PurchaseItem carries store entries that each
 * pair an IAPStore with a bundle ID, while PurchaseEvent records one transaction with its currency
 * amounts, price and receipt.
 */
using System;
using UnityEngine;
/// <summary>
/// helper classes
/// </summary>
[Serializable]
public class StorePurchaseItem
{
	/// <summary>
	/// Defaults to PhoneGap, so an entry whose store is never set counts as that store.
	/// </summary>
	public IAPStore m_store=IAPStore.PhoneGap;
    public string m_bundleID  = "";
};
/// <summary>
/// helper classes
/// </summary>
[Serializable]
public class PurchaseItem
{	
	public bool m_isConsumable=true;
    public string m_name  ="";
	public int m_tier=0;
	public int m_hooverID=0;
	public StorePurchaseItem[] m_storeItems;

};
[Serializable]
public class PurchaseEvent
{
	public string transactionIdentifier="";
	public string bundleId="";
	public int productId =0;

	public int premiumCurrencyPurchased =0;
	public int basicCurrencyPurchased=0;

	public int level=0;
	public int premiumCurrency=0;
	public int basicCurrency=0;

	public double iapPrice=0f;
	public string iapCurrency="";

	public string transactionReceipt="";
	/// <summary>
	/// The receipt can be held as text, as bytes or both, and each form has its own length field.
	/// </summary>
	public byte[] transactionReceiptBytes=null;
	public int receiptLength=0;
	public int receiptBytesLength=0;
	public int transactionTime=0;
	public string location="";
};
