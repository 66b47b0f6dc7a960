/*
 * Wraps a native CcgUnitParameter on top of SeriesDependent. The constructor allocates 112 bytes,
 * constructs the object in place and passes it to SetScriptObj, which informs the base and adds a
 * native reference. If construction fails partway, the base layer is disposed. Disposal and
 * finalization both run Cleanup, which hands pointer, subscriber and dependency map to
 * ScriptObject.Cleanup once, and then the base disposes. Dependents are tracked by native address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class UnitParameter : SeriesDependent, ISubscribable, IDisposable
{
    private CcgUnitParameter* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Cleanup runs before base disposal, and the finally guarantees the base step.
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

	public UnitParameter()
		: base(null)
	{
		bool constructed = false;
		try
		{
			CcgUnitParameter* scriptObj = null;
			// Requests 112 bytes. A null return yields a null pointer rather than an exception.
			void* memory = Module1.utBaseAllocPtr(112uL);
			bool created = false;
			try
			{
				if (memory != null)
				{
					scriptObj = Module1.ConstructUnitParameter((CcgUnitParameter*)memory);
					created = true;
				}
				else
				{
					scriptObj = null;
					created = true;
				}
			}
			finally
			{
				// created remains false only if construction throws. FreeBase then releases the
				// raw memory.
				if (!created)
				{
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
				}
			}
			fScriptObj = scriptObj;
			// The typed setter forwards the pointer to the base and adds one native reference.
			SetScriptObj(scriptObj);
			constructed = true;
		}
		finally
		{
			// Reached with constructed false only after an exception, in which case the base layer
			// is disposed.
			if (!constructed)
			{
				base.Dispose(true);
			}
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
		// Clearing the pointer makes a repeated call skip ScriptObject.Cleanup.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgUnitParameter* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// A duplicate address keeps the first dependency registered.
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
			// Removal is keyed only by address, whatever dependency is passed.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	/// <summary>
	/// The base gets the pointer first, then this wrapper takes its own native reference.
	/// </summary>
	protected void SetScriptObj(CcgUnitParameter* scriptObj)
	{
		SetScriptObj((CssObject*)scriptObj);
		Module1.AddReference((CssObject*)scriptObj);
		fScriptObj = scriptObj;
	}
}
