/*
 * Wraps a native CcgBlockPreRequisites object on top of SeriesDependent and carries a two-valued
 * type enum. The constructor allocates and constructs the native object in place, then stores it
 * through SetScriptObj. If anything fails partway, the base layer is disposed. Disposal and
 * finalization both go through Cleanup, which passes the pointer, subscriber and dependency map to
 * ScriptObject.Cleanup once before the base disposes. Dependents are tracked by native address.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class BlockPreRequisite : SeriesDependent, ISubscribable, IDisposable
{
    private CcgBlockPreRequisites* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Cleanup comes before base disposal, and the finally guarantees the base step.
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

	public BlockPreRequisite()
		: base(null)
	{
		bool constructed = false;
		try
		{
			CcgBlockPreRequisites* scriptObj = null;
			// Requests 72 bytes. A null return is not an error here, and the wrapper proceeds with
			// a null pointer.
			void* memory = Module1.utBaseAllocPtr(72uL);
			bool created = false;
			try
			{
				if (memory != null)
				{
					scriptObj = Module1.ConstructBlockPreRequisites((CcgBlockPreRequisites*)memory);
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
				// Reached with created false only when construction throws. The raw memory is
				// freed with FreeBase so the failed allocation is not kept.
				if (!created)
				{
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
				}
			}
			fScriptObj = scriptObj;
			// The typed setter also gives the base the pointer and adds one native reference.
			SetScriptObj(scriptObj);
			constructed = true;
		}
		finally
		{
			// constructed is false only if an exception escaped above, in which case the base
			// layer is disposed.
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
		// The null check plus reset means a second call does nothing.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgBlockPreRequisites* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// The first dependency registered for an address wins, and later ones are ignored.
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
			// Matching is by address alone, so the dependency argument plays no part.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	public enum EBlockPreRequisiteType
	{
		ByValue = 0,
		ByWidth = 1
	}

	/// <summary>
	/// The base gets the pointer first, then this wrapper takes its own native reference.
	/// </summary>
	protected void SetScriptObj(CcgBlockPreRequisites* scriptObj)
	{
		SetScriptObj((CssObject*)scriptObj);
		Module1.AddReference((CssObject*)scriptObj);
		fScriptObj = scriptObj;
	}
}
