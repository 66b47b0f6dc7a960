/*
 * Holds a CcgDrawingGroup pointer with no managed base class and implements the dispose pattern
 * itself. Public Dispose calls Dispose(true) and suppresses finalization. Both paths end in
 * Cleanup, which gives the pointer, subscriber and dependency map to ScriptObject.Cleanup once and
 * then clears the pointer. SetScriptObj only stores the pointer and adds no native reference.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Fusion.Scripting;

public unsafe partial class DrawingGroup : ISubscribable, IDisposable
{
    private CcgDrawingGroup* fScriptObj;

    private Dictionary<nint, IDisposable> fDependencies;

    private ISubscribable fSubscriber;

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// With no base class to chain to, the flag only selects between the Disposing and
		// Finalizing helpers.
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
		// After the pointer is cleared, later calls skip ScriptObject.Cleanup.
		if (fScriptObj != null)
			ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
		fScriptObj = null;
	}

	internal CcgDrawingGroup* GetScriptObj()
	{
		return fScriptObj;
	}

	public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
	{
		if (fDependencies != null)
		{
			IntPtr key = new IntPtr(scriptObj);
			// An address already registered keeps its original dependency.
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
			// The key alone decides removal, and the dependency argument is not checked.
			if (fDependencies.ContainsKey(key))
			{
				fDependencies.Remove(key);
			}
		}
	}

	/// <summary>
	/// This only assigns the field. No reference is added, and any previous pointer is not cleaned
	/// up.
	/// </summary>
	protected void SetScriptObj(CcgDrawingGroup* scriptObj)
	{
		fScriptObj = scriptObj;
	}
}
