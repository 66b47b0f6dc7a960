/*
 * Wraps a native CcgFMFTradeRetailFactor on top of Factor and can build it new or as a copy of
 * another TradeRetailFactor's native object. Both constructors allocate 328 bytes and construct in
 * place. They pass the pointer to Factor's setter, which only stores it, and then add a single
 * native reference. The copying constructor also keeps the source as subscriber and registers
 * itself with it. Disposal runs this layer's Cleanup, then Factor's.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class TradeRetailFactor : Factor, ISubscribable, IDisposable
{
    private CcgFMFTradeRetailFactor* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Factor's Dispose, reached through base, cleans up the pointer Factor stores. It sits in
		// a finally so this layer's Cleanup cannot prevent it.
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
	/// Passing null to Factor means Factor takes no reference. The pointer arrives later through
	/// SetScriptObj.
	/// </summary>
	public TradeRetailFactor(TradeRetailFactor copy)
		: base((CcgFMFFactor*)null)
	{
		bool constructed = false;
		try
		{
			CcgFMFTradeRetailFactor* scriptObj = null;
			// Requests 328 bytes. A null result continues with a null pointer instead of failing.
			void* memory = Module1.utBaseAllocPtr(328uL);
			bool created = false;
			try
			{
				if (memory != null)
				{
					// The source's native object is read directly from its private field and used
					// to build the copy.
					CcgFMFTradeRetailFactor* source = copy.fScriptObj;
					scriptObj = Module1.ConstructTradeRetailFactor((CcgFMFTradeRetailFactor*)memory, source);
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
					// Only a throwing construction gets here with created false. FreeBase then
					// releases the raw block.
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
				}
			}
			fScriptObj = scriptObj;
			SetScriptObj((CcgFMFFactor*)scriptObj);
			// The one native reference this constructor takes, since Factor's setter adds none.
			Module1.AddReference((CssObject*)scriptObj);
			// The source becomes the subscriber handed to ScriptObject.Cleanup. It records this
			// copy only if it holds a dependency map.
			fSubscriber = copy;
			if (copy != null)
			{
				copy.Subscribe(this, (CssObject*)scriptObj);
			}
			constructed = true;
		}
		finally
		{
			// If an exception escaped above, the Factor layer is disposed before it propagates.
			if (!constructed)
			{
				base.Dispose(true);
			}
		}
	}

	public TradeRetailFactor()
		: base((CcgFMFFactor*)null)
	{
		bool constructed = false;
		try
		{
			CcgFMFTradeRetailFactor* scriptObj = null;
			void* memory = Module1.utBaseAllocPtr(328uL);
			bool created = false;
			try
			{
				if (memory != null)
				{
					// The parameterless path neither sets a subscriber nor registers with one.
					scriptObj = Module1.ConstructTradeRetailFactor((CcgFMFTradeRetailFactor*)memory);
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
		// The pointer is cleared afterwards, so this layer's cleanup happens at most once.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgFMFTradeRetailFactor* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// For an address already present, the earlier dependency is kept.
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
			// Only the address is matched when removing.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	protected void SetScriptObj(CcgFMFTradeRetailFactor* scriptObj)
	{
		// This does what the constructors do inline: Factor gets the pointer, a reference is
		// added, and the typed copy is stored.
		SetScriptObj((CcgFMFFactor*)scriptObj);
		Module1.AddReference((CssObject*)scriptObj);
		fScriptObj = scriptObj;
	}
}
