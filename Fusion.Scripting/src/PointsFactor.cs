/*
 * Wraps a native CcgFMFPointsFactor on top of Factor and can create it fresh or as a copy of
 * another PointsFactor's native object. Each constructor allocates 152 bytes, builds the object in
 * place, hands the base Factor the pointer through its setter and adds one native reference. The
 * copy constructor also records the source as its subscriber and registers with it. Disposal
 * cleans up this layer's pointer, then Factor's own copy through base.Dispose.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class PointsFactor : Factor, ISubscribable, IDisposable
{
    private CcgFMFPointsFactor* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// After this layer's Cleanup, base.Dispose runs Factor's Cleanup on the pointer Factor
		// stores. The finally keeps that step even if the first one throws.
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

	/// <summary>
	/// base(null) makes Factor take no reference. Factor receives the real pointer later through
	/// SetScriptObj.
	/// </summary>
	public PointsFactor(PointsFactor TPointsFactor)
		: base((CcgFMFFactor*)null)
	{
		bool constructed = false;
		try
		{
			CcgFMFPointsFactor* scriptObj = null;
			void* memory = Module1.utBaseAllocPtr(152uL);
			bool created = false;
			try
			{
				if (memory != null)
				{
					// The copy is built from the source's native object, read straight from its
					// private field.
					CcgFMFPointsFactor* source = TPointsFactor.fScriptObj;
					scriptObj = Module1.ConstructPointsFactor((CcgFMFPointsFactor*)memory, source);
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
				if (!created)
				{
					// Reached only if construction throws. The 152-byte block is freed with
					// FreeBase.
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
				}
			}
			fScriptObj = scriptObj;
			// Factor's setter only stores the pointer, so the AddReference on the next line is the
			// one reference this constructor takes.
			SetScriptObj((CcgFMFFactor*)scriptObj);
			Module1.AddReference((CssObject*)scriptObj);
			// Cleanup later passes this subscriber to ScriptObject.Cleanup. The source records
			// this copy only if its own dependency map exists.
			fSubscriber = TPointsFactor;
			if (TPointsFactor != null)
			{
				TPointsFactor.Subscribe(this, (CssObject*)scriptObj);
			}
			constructed = true;
		}
		finally
		{
			// Any exception above leaves constructed false, and the Factor layer is disposed
			// before the exception escapes.
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	public PointsFactor()
		: base((CcgFMFFactor*)null)
	{
		bool constructed = false;
		try
		{
			CcgFMFPointsFactor* scriptObj = null;
			void* memory = Module1.utBaseAllocPtr(152uL);
			bool created = false;
			try
			{
				if (memory != null)
				{
					// The no-argument path sets no subscriber and registers nowhere.
					scriptObj = Module1.ConstructPointsFactor((CcgFMFPointsFactor*)memory);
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
				if (!created)
				{
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
				}
			}
			fScriptObj = scriptObj;
			SetScriptObj((CcgFMFFactor*)scriptObj);
			Module1.AddReference((CssObject*)scriptObj);
			constructed = true;
		}
		finally
		{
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
		// Clearing the pointer afterwards means repeated disposal reaches ScriptObject.Cleanup
		// only once for this layer.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgFMFPointsFactor* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// A second registration for the same address is ignored.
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
			// Removal is by address only, and the dependency argument is not checked.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	protected void SetScriptObj(CcgFMFPointsFactor* scriptObj)
	{
		// This does the same two steps the constructors perform inline, then keeps the typed copy.
		SetScriptObj((CcgFMFFactor*)scriptObj);
		Module1.AddReference((CssObject*)scriptObj);
		fScriptObj = scriptObj;
	}
}
