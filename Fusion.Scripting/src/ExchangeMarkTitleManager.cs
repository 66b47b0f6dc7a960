/*
 * Wraps a CcgExchangeMarkTitleManagerMain pointer on top of TitleManager. SetScriptObj gives the
 * base the pointer, adds a native reference and stores a typed copy. Dispose routes both disposal
 * and finalization through this layer's Cleanup, then disposes the base. Subscribe and Unsubscribe
 * keep dependents keyed by native address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class ExchangeMarkTitleManager : TitleManager, ISubscribable, IDisposable
{
    private CcgExchangeMarkTitleManagerMain* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Cleanup runs first, and base.Dispose sits in a finally so it is not skipped if Cleanup
		// throws.
		if (disposing)
		{
			try
			{
				Disposing();
			}
			finally
			{
				base.Dispose(true);
			}
			return;
		}
		try
		{
			Finalizing();
		}
		finally
		{
			base.Dispose(false);
		}
	}

	private void Disposing()
	{
		Cleanup();
	}

	private void Finalizing()
	{
		Cleanup();
		GC.SuppressFinalize(this);
	}

	private void Cleanup()
	{
		// Because the pointer is cleared afterwards, repeating this is a no-op.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgExchangeMarkTitleManagerMain* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			// A duplicate address keeps the dependency that was registered first.
			IntPtr key = new IntPtr(scriptObj);
			if (!fDependencies.ContainsKey(key))
			{
				fDependencies.Add(key, dependency);
			}
		}
	}

	public virtual void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			// Only the address is matched, regardless of the dependency passed in.
			IntPtr key = new IntPtr(scriptObj);
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	protected void SetScriptObj(CcgExchangeMarkTitleManagerMain* scriptObj)
	{
		// The order is: base gets the pointer, then a reference is added, then the typed field is
		// set.
		SetScriptObj((CssObject*)scriptObj);
		Module1.AddReference((CssObject*)scriptObj);
		fScriptObj = scriptObj;
	}
}
