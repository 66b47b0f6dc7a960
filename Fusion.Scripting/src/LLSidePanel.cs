/*
 * Wraps a native CcgSSLLSidePanel pointer, with LinkList holding the same address viewed as
 * CcgSSLLBase*. Setting the pointer follows an order: base first, then Module1.AddReference, then
 * the local field. Release goes the other way round. This class's Cleanup passes the pointer,
 * subscriber and dependency map to ScriptObject.Cleanup and clears the pointer, and only then does
 * LinkList dispose, inside a finally block so it runs even on failure.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Collections.Generic;
namespace Fusion.Scripting
{
  public unsafe partial class LLSidePanel : LinkList, ISubscribable, IDisposable     
  {
	//*************
    // Fields
    //*************
    
    private unsafe CcgSSLLSidePanel* fScriptObj;
    /// <summary>
    /// Remains null unless set elsewhere, which turns both subscription methods into no-ops.
    /// </summary>
    private Dictionary<IntPtr, IDisposable> fDependencies = null;
    private ISubscribable fSubscriber;

    //*************
    // Helper Functions
    //*************
    private void ReleaseOnDispose(
    )
    {
		Cleanup();
    }

    private void ReleaseOnFinalize(
    )
    {
		Cleanup();
		System.GC.SuppressFinalize(this);
    }


    //******************
    // Get data
    //******************
	private void Cleanup()
	{
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal unsafe CcgSSLLSidePanel* GetScriptObj(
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
        IntPtr hashcode = new IntPtr(scriptObj);
        // The ContainsKey check stops Dictionary.Add from throwing on a repeated address, and the
        // first dependency stays.
        if (!fDependencies.ContainsKey(hashcode)) 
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
        IntPtr hashcode = new IntPtr(scriptObj);
        // Only the address decides which entry is removed, and the dependency passed in is not
        // compared.
        if (fDependencies.ContainsKey(hashcode)) 
        {
          fDependencies.Remove(hashcode);
        }
      }
    }

    protected unsafe 
    void 
    SetScriptObj(
      CcgSSLLSidePanel* scriptObj
    ) 
    {
      base.SetScriptObj((CcgSSLLBase*)scriptObj);
      Module1.AddReference((CssObject*)scriptObj);
      
      fScriptObj = scriptObj;
    }

    [HandleProcessCorruptedStateExceptions]
	protected override
	void
	Dispose(
	[MarshalAs(UnmanagedType.U1)] 
    bool disposing
	)
	{
		if (disposing)
		{
            try { ReleaseOnDispose(); }
            finally { base.Dispose(true); }
		}
		else
		{
            try { this.ReleaseOnFinalize(); }
            finally { base.Dispose(false); }
		}
	}
    
    
  } // class

  
} // namespace
