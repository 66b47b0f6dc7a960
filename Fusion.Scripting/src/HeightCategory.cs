/*
 * Holds a typed CcgHeightCat pointer on top of SeriesDependent. Disposal and finalization both run
 * Cleanup, which passes the pointer, subscriber and dependency map to ScriptObject.Cleanup once,
 * and then the base disposes. Subscribe and Unsubscribe keep dependents keyed by native address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class HeightCategory : SeriesDependent, ISubscribable, IDisposable
{
    private CcgHeightCat* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// This layer cleans up before the base, and the finally ensures base.Dispose still runs.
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
		// The reset to null makes a second Cleanup skip the native call.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgHeightCat* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// A duplicate address leaves the earlier dependency in place.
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
			// The dependency argument is not compared, and only the address decides.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}
}
