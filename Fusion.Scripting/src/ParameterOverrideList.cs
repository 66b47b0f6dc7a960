/*
 * Wraps a native CcgUnitParameterMap pointer with its own dispose pattern and finalizer. The
 * public constructor allocates and constructs a fresh native object. The protected constructor
 * adopts an existing pointer and adds a reference. The internal constructor registers with a
 * subscriber and creates the dependency map. All disposal paths end in Cleanup, which passes the
 * pointer to ScriptObject.Cleanup once and clears it.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class ParameterOverrideList : ISubscribable, IDisposable
{
    private CcgUnitParameterMap* fScriptObj;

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

	public ParameterOverrideList()
	{
		// Requests 64 bytes. If null comes back, fScriptObj ends up null without an exception.
		void* memory = Module1.utBaseAllocPtr(64uL);
		CcgUnitParameterMap* scriptObj;
		bool created = false;
		try
		{
			if (memory != null)
			{
				scriptObj = Module1.ConstructUnitParameterMap((CcgUnitParameterMap*)memory);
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
			// False only when construction throws, in which case FreeBase releases the raw memory
			// as the exception propagates.
			if (!created)
			{
				Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
			}
		}
		// On this path the pointer is stored without AddReference, and no dependency map is
		// created.
		fScriptObj = scriptObj;
	}

	/// <summary>
	/// A null pointer is accepted and simply takes no reference.
	/// </summary>
	protected ParameterOverrideList(CcgUnitParameterMap* scriptObj)
	{
		fScriptObj = scriptObj;
		if (fScriptObj != null)
		{
			Module1.AddReference((CssObject*)scriptObj);
		}
	}

	/// <summary>
	/// subscriber must be non-null because Subscribe is called on it directly. No native reference
	/// is added here.
	/// </summary>
	internal ParameterOverrideList(ISubscribable subscriber, CcgUnitParameterMap* scriptObj)
	{
		fScriptObj = scriptObj;
		fSubscriber = subscriber;
		fSubscriber.Subscribe(this, (CssObject*)scriptObj);
		// Only with this map do Subscribe and Unsubscribe on this object have any effect.
		fDependencies = new Dictionary<nint, IDisposable>();
	}

	~ParameterOverrideList()
	{
		// The finalizer uses the non-disposing path, which also runs Cleanup.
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
		// After the reset, further calls skip ScriptObject.Cleanup.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgUnitParameterMap* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// The first dependency stored for an address stays, and duplicates are ignored.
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
			// The address alone selects the entry to remove.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	/// <summary>
	/// This only assigns the field. No reference is taken and no previous pointer is released.
	/// </summary>
	protected void SetScriptObj(CcgUnitParameterMap* scriptObj)
	{
		fScriptObj = scriptObj;
	}
}
