/*
 * Manager of IAPItem entries that exposes purchase and restore calls with optional success and
 * failure callbacks, a registration check, and two currency maps, one from ISO codes to symbols
 * and one back.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class IAPManager : Manager<IAPItem> {
	public PurchaseItem[] m_purchaseItems = new PurchaseItem[]{};
	public int m_checkItemRegistration = 3;
	public int m_timeout = 3;
	private Dictionary<string, string> m_ISOToSymbolCurrencyMap;
	private Dictionary<string, string> m_symbolToISOCurrencyMap;
	private int m_state = 0;

	/// <summary>
	/// Write-only: the property has a setter and no getter.
	/// </summary>
	public int Timeout{
		set{
		}
	}
	
	public override void Init(){
	}
	
	public void CheckRegisteredItems(bool force = false){
	}

	public void PurchaseItem(string name, Action<string, PurchaseEvent> success = null, Action<string> failure = null){
	}

public void RestorePurchases(Action success = null, Action<string> failure = null){
	}
	
}
