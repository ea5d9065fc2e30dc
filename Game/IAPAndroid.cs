/*
 * Android store backend of IAPItem built on the OnePF billing plugin, overriding Init,
 * RegisterItems, PurchaseItem and RestorePurchases, with store callbacks for billing support,
 * inventory queries, purchases, consumption and restoration. Product details are stored by SKU
 * string next to the last Inventory, a store-availability flag, and a flag and pending item name
 * tied to purchasing after a consume.
 */
using UnityEngine;
using System.Collections.Generic;
using OnePF;

public class IAPAndroid : IAPItem{
	private const string SKU = "sku";
	public string m_publicKey;
	private Dictionary<string, SkuDetails> m_products;
	private Inventory m_inventory;		
	private bool isStoreAvailable = false;
	private bool performPurchaseAfterConsume = false;
	private string pendingPurchaseItem;

	/// <summary>
	/// Unity calls OnEnable and OnDisable as the component is enabled and disabled, giving paired
	/// setup and teardown points around the store callbacks.
	/// </summary>
	private void OnEnable(){
	}

	private void OnDisable(){
	}
	
	public override void Init(){
	}
	
	public override void RegisterItems(bool force = false){
	}

	public override void PurchaseItem(string name){
	}

	public override void RestorePurchases(){
	}
	
	#region store callbacks
	private void billingSupportedEvent(){
	}
	
	private void billingNotSupportedEvent(string error){
	}
	
	private void queryInventorySucceededEvent(Inventory inventory){
	}
	
	private void queryInventoryFailedEvent(string error){
	}
	
	private void purchaseSucceededEvent(Purchase purchase){
	}
	
	private void purchaseFailedEvent(string error){
	}
	
	private void consumePurchaseSucceededEvent(Purchase purchase){
	}
	
	private void consumePurchaseFailedEvent(string error){
	}
	
	private void transactionRestoredEvent(string result){
	}
	
	private void restoreFailedEvent(string error){
	}
	
	private void restoreSucceededEvent(){
	}
	#endregion
}
