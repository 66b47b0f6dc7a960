/*
 * Adds a typed CcgSSImageField pointer on top of LLayField. SetScriptObj gives the LLayField layer
 * the pointer as a CssoLayField, adds a native reference and stores the typed copy. Dispose runs
 * this layer's Cleanup for both disposal and finalization, then disposes the base. Dependents are
 * tracked by native address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class LImageField : LLayField, ISubscribable, IDisposable
{
    private CcgSSImageField* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// base.Dispose is in a finally so it runs even if Cleanup throws.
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
		// Because the pointer is cleared, a repeated Cleanup does nothing.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgSSImageField* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// If the address is already registered, the new dependency is ignored.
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
			IntPtr key = new IntPtr(scriptObj);
			// Removal matches the address only.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	protected void SetScriptObj(CcgSSImageField* scriptObj)
	{
		// The cast selects the LLayField overload, so the base layer stores the pointer before
		// this layer references it.
		SetScriptObj((CssoLayField*)scriptObj);
		Module1.AddReference((CssObject*)scriptObj);
		fScriptObj = scriptObj;
	}
}
