/*
 * iOS backend of IAPItem built on the U3DXT IAP bindings, overriding Init, RegisterItems,
 * PurchaseItem and RestorePurchases. Its private handlers use the (sender, args) event signature
 * for initialization, restoration, and transaction completion or failure, with
 * FinishPendingTransactions and OnDestroy as further private steps.
 */
using UnityEngine;
using U3DXT.Helpers;
using U3DXT.iOS.Native.UIKit;
using U3DXT.iOS.Native.Foundation;
using U3DXT.iOS.IAP;
using U3DXT.Core;
using System;

/// <summary>
/// IAP iOS. Utilizes a native iOS bind for IAP, and the IAPItem for game logic.
/// </summary>
public class IAPiOS : IAPItem{

	public IAPiOS(){
	}

	public override void Init(){
	}
	
	private void OnDestroy(){
	}

	public override void RegisterItems(bool force = false){
	}

	private void OnInitializationCompleted(object sender, InitializationEventArgs e){
	}

	private void OnInitializationFailed(object sender, InitializationEventArgs e){
	}

	public override void PurchaseItem(string name){
	}

	public override void RestorePurchases(){
	}

	private void OnRestorationCompleted(object sender, EventArgs e){
	}

	private void OnRestorationFailed(object sender, U3DXTErrorEventArgs e){
	}

	private void OnTransactionCompleted(object sender, TransactionEventArgs e){
	}

	private void OnTransactionFailed(object sender, TransactionEventArgs e){
	}
	
	private void FinishPendingTransactions(){
	}
}
