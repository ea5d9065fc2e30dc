/*
 * A Unity component with inspector-set layout values, prefab and item settings, and social,
 * purchase and Android IAP references. Its methods are grouped by region into social, IAP and
 * instantiation result handlers, alongside Unity's Start, Update and OnGUI hooks and four
 * callbacks for popups and test messages. The social success handlers take a bool named cancelled,
 * and every failure handler takes a single string. OnGUI returns at its first statement.
 */
using UnityEngine;
using System.Collections.Generic;
using ServerNamespace;

public class FakeUI : MonoBehaviour
{
	/// <summary>
	/// Defaults of 30 and 100 are only starting values, because Unity overwrites public fields with
	/// whatever the scene or prefab has serialized.
	/// </summary>
	public float 					m_lineHeight = 30;
	public float 					m_margin = 100;
	public GUIStyle 				m_guiSkin;
	public GameObject[] 			m_instanciatePrefabs;
    public int                      m_numberOfItems;
	public bool 					m_smooth;
	public bool 					m_coroutine;
	public bool 					m_loadFromXML;
	public SocialPublishData 		m_publishData;
    public IAPAndroid m_iapAndroid;

    public ScreenScale[] screenScales;
    public UIText[] uiTexts;

    #region SOCIAL

    public void ConnectSuccess()
    {
    }

    public void ConnectFail(string text)
    {
    }

    public void PublishSuccess(bool cancelled)
    {
    }

    public void PublishFail(string text)
    {
    }

    public void RequestSuccess(bool cancelled)
    {
    }

    public void RequestFail(string text)
    {
    }

    public void GetFriendsSuccess(bool cancelled)
    {
    }

    public void GetFriendsFail(string text)
    {
    }

    #endregion

    #region IAP

    private void PurchaseConsumableSuccess()
    {
    }

    private void PurchaseConsumableFail(string error)
    {
    }

    private void PurchaseNonConsumableSuccess()
    {
    }

    private void PurchaseNonConsumableFail(string error)
    {
    }

    /// <summary>
    /// Takes a single int, so its shape matches System.Action&lt;int&gt;, the callback type that
    /// GameManager.PurchaseBundle accepts.
    /// </summary>
    private void PurchaseBundleCB(int currency)
    {
    }

    #endregion

    #region INSTANCIATE

    /// <summary>
    /// The success path receives a List&lt;GameObject&gt;, while the failure path receives only a
    /// string.
    /// </summary>
    private void InstanciateItemSuccess(List<GameObject> objects)
    {
    }

    private void InstanciateItemFail(string error)
    {
    }
    #endregion
    
    private void Start ()
	{
	}

    private void ShowActivityIndicator()
    {
    }

    private void HideActivityIndicator()
    {
    }

    void OnGUI ()
    {
        // Because OnGUI returns immediately, Unity's immediate-mode GUI pass draws nothing from
        // this component, whatever the fields above hold.
        return;
    }
	
	void Update ()
	{
	}
	
	/// <summary>
	/// Takes no arguments, so it fits the System.Action okCallback parameter of
	/// GameManager.ShowAlertView.
	/// </summary>
	public void AlertViewOKCallback()
	{
	}
	
	/// <summary>
	/// This method and the cancel callback below are both parameterless, so each fits one of the
	/// two System.Action slots of ShowYesNoPopup.
	/// </summary>
	public void YesNoPopupOKCallback()
	{
	}
	
	public void YesNoPopupCancelCallback()
	{
	}
	
	public void TestMessageCallback(string msg)
	{
	}
}
