/*
 * ManagedItem is a component with an init flag, a virtual Init and a reference to its manager.
 * Manager<T> extends it with a list of T items, logging settings, a firstLaunch flag, and a static
 * instance set in Awake.
 */
using UnityEngine;
using System.Collections.Generic;

public class ManagedItem : MonoBehaviour
{
    public bool m_isInit = false;
    public Manager<ManagedItem> m_manager;

    public virtual void Init()
    {
    }
}

public class Manager<T> : ManagedItem where T : ManagedItem
{
    /// <summary>
    /// The static is per closed generic type: every Manager&lt;ManagedItem&gt; subclass shares this
    /// one slot.
    /// </summary>
    protected static Manager<T> instance;

    public bool firstLaunch = true;

    public bool m_root = false;
    public List<T> m_items;
    public bool m_log = false;
    
    private string m_logStr = "";

    public void Log(string text)
    {
    }

    // Override this method for per-level functionality
    public virtual void OnLevelWasLoaded()
    {
    }


    private void Awake ()
	{
		// Each Awake overwrites the slot, so if there are two such managers, instance holds the
		// one that woke last.
		instance = this;
	}
	
	private void Start ()
	{
	}
	
	private void StartManager()
	{	
	}
}
