/*
 * Base wrapper for a native CcgFMFFactor pointer, with its own dispose pattern and finalizer.
 * Ownership depends on the constructor. The protected one adds a native reference for a non-null
 * pointer. The internal one registers with a subscriber and creates the dependency map that
 * Subscribe and Unsubscribe need. Dispose, Dispose(bool) and the finalizer all reach Cleanup,
 * which hands the pointer to ScriptObject.Cleanup once.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class Factor : ISubscribable, IDisposable
{
    private CcgFMFFactor* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			Disposing();
		}
		else
		{
			Finalizing();
		}
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// PointsFactor and TradeRetailFactor pass null here, so no reference is taken, and the
	/// subscriber and dependency map stay null.
	/// </summary>
	protected Factor(CcgFMFFactor* scriptObj)
	{
		fScriptObj = scriptObj;
		if (fScriptObj != null)
		{
			Module1.AddReference((CssObject*)scriptObj);
		}
	}

	/// <summary>
	/// subscriber must be non-null because Subscribe is called on it directly. No native reference
	/// is added on this path.
	/// </summary>
	internal Factor(ISubscribable subscriber, CcgFMFFactor* scriptObj)
	{
		fScriptObj = scriptObj;
		fSubscriber = subscriber;
		fSubscriber.Subscribe(this, (CssObject*)scriptObj);
		// Creating the map here lets this object record dependents. Without it, Subscribe and
		// Unsubscribe are no-ops.
		fDependencies = new Dictionary<nint, IDisposable>();
	}

	~Factor()
	{
		// The finalizer takes the non-disposing path, which still runs Cleanup.
		Dispose(disposing: false);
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
		// Clearing the pointer afterwards keeps repeat calls from reaching ScriptObject.Cleanup.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgFMFFactor* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// An existing entry for the address is kept, and the new dependency is dropped.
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
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	/// <summary>
	/// This only stores the pointer. Derived classes that call it add the native reference
	/// themselves.
	/// </summary>
	protected void SetScriptObj(CcgFMFFactor* scriptObj)
	{
		fScriptObj = scriptObj;
	}
}
