/*
 * Wraps a native CcgSSPriceTableList pointer, which arrives through one of two constructors. The
 * protected constructor passes a non-null pointer to Module1.AddReference. The internal
 * constructor subscribes this wrapper to a parent and creates a local dependency map. Dependents
 * are stored by native address through Subscribe and dropped through Unsubscribe. Dispose() and
 * Dispose(bool) both funnel into Cleanup, which calls ScriptObject.Cleanup while a pointer is held
 * and then clears it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace Fusion.Scripting
{
  public unsafe partial class PriceTableList : ISubscribable, IDisposable     
  {
    //*************
    // Fields
    //*************
    
    private unsafe CcgSSPriceTableList* fScriptObj;
    /// <summary>
    /// Null for wrappers built by the protected constructor, so those wrappers ignore
    /// subscriptions.
    /// </summary>
    private Dictionary<IntPtr, IDisposable> fDependencies = null;
    private ISubscribable fSubscriber;

    //*************
    // Construction & destruction
    //**************
	protected unsafe 
	PriceTableList(
	CcgSSPriceTableList* scriptObj
	)
	{
      fScriptObj = scriptObj;
      if (fScriptObj != null)
      {
        Module1.AddReference((CssObject*)fScriptObj);
      }
    }

    internal unsafe 
    PriceTableList(
    ISubscribable subscriber,        
    CcgSSPriceTableList* scriptObj
    )
	{
      fScriptObj = scriptObj;
      fSubscriber = subscriber;
      // Throws NullReferenceException if subscriber is null. The registration is keyed on
      // scriptObj's address.
      fSubscriber.Subscribe(this, (CssObject*)scriptObj);
      fDependencies = new Dictionary<IntPtr, IDisposable>();
    }

	private void ReleaseOnDispose(
	)
	{
		Cleanup();
	}

	private void ReleaseOnFinalize(
	)
	{
		Cleanup();
		GC.SuppressFinalize(this);
	}

    //**********************
    // Public functions
    //**********************
	public 
	void 
	Dispose(
	)
	{
		Dispose(true);
		GC.SuppressFinalize(this);
    }

	private void Cleanup()
	{
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		// Clearing the pointer makes a second Dispose skip the native release.
		fScriptObj = null;
	}

	internal unsafe 
	CcgSSPriceTableList* 
	GetScriptObj(
	)
	{
		return( fScriptObj ); 
	}

    //********************
    // Subscribe functions 
    //********************
    public unsafe virtual 
    void 
    Subscribe(
	IDisposable dependency,
	CssObject* scriptObj
    )
    {
      if (fDependencies != null) 
      {
        IntPtr hashcode = new IntPtr( scriptObj );
        // The first dependency for an address stays, and repeats are ignored.
        if (!fDependencies.ContainsKey( hashcode ) ) 
        {
          fDependencies.Add(hashcode, dependency);
        }
      }
    }
    
    public unsafe virtual 
    void
    Unsubscribe(
	IDisposable dependency, 
	CssObject* scriptObj
    )
    {
      if (fDependencies != null) 
      {
        IntPtr hashcode = new IntPtr( scriptObj );
        if (fDependencies.ContainsKey( hashcode ) ) 
        {
          fDependencies.Remove( hashcode );
        }
      }
    }

    protected unsafe 
    void 
    SetScriptObj(
      CcgSSPriceTableList* scriptObj
    ) 
    {
      // Only the field changes, with no AddReference and no release of the old pointer.
      fScriptObj = scriptObj;
    }


    [HandleProcessCorruptedStateExceptions]
    protected virtual 
	void 
	Dispose(
	[MarshalAs(UnmanagedType.U1)] 
    bool disposing
	)
	{
		if (disposing)
		{
            ReleaseOnDispose();
		}
		else
		{
            ReleaseOnFinalize();
		}
	}
  } // class
}
