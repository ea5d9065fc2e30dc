using UnityEngine;
using System;

/// <summary>
/// Base for the platform stores; derived classes report results through the protected Success and
/// Fail methods.
/// </summary>
public class IAPItem : ManagedItem {
	public IAPStore m_store;
	
	/// <summary>
	/// Starts false; per the doc comment below, only one purchase request is processed at a time.
	/// </summary>
	private bool m_purchasing = false;
	private float m_startPurchaseTime;
	
	protected string m_lastTransactionIdentifier = null;
	protected float m_checkRegisteredItemsTime;
	protected bool m_itemsRegistered = false;
	/// <summary>
	/// Callbacks are stored so the result, which arrives later, goes to the caller that started the
	/// purchase.
	/// </summary>
	private Action<string, PurchaseEvent> PurchaseItemSuccessCallback;
	private Action<string> PurchaseItemFailCallback;
	private bool isRestoring = false;
	private Action RestorePurchasesSuccessCallback;
	private Action<string> RestorePurchasesFailCallback;

	private void Update(){
	}
	
	public virtual void RegisterItems(bool force = false){
	}

/**
*	Checks status of previous requests and pushes new request.
*	Only one request at a time is processed.
**/
	public void PurchaseItem(string name, Action<string, PurchaseEvent> success, Action<string> failure){
	}
	
	// Handle purchase request and determine callbacks on the derived class
	public virtual void PurchaseItem(string name){
	}
	
	/// <summary>
	/// pEvent defaults to null, so success can be reported without a PurchaseEvent.
	/// </summary>
	protected void PurchaseItemSuccess(string bundleID, PurchaseEvent pEvent = null){
	}
	
	protected void PurchaseItemFail(string error){
	}

public void RestorePurchases(Action success, Action<string> failure){
	}
	
	public virtual void RestorePurchases(){
	}
	
	protected void RestorePurchasesSuccess(){
	}
	
	protected void RestorePurchasesFail(string error){
	}

	protected void Log(string text){
	}

}
