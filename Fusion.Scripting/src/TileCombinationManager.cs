/*
 * Wraps a native CcgSSTileCombinationManager pointer, which SetScriptObj attaches. Disposal or
 * finalization passes the pointer, subscriber and dependency map to ScriptObject.Cleanup. The map
 * records dependents by native address.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class TileCombinationManager : ISubscribable, IDisposable
	{
		/// <summary>
		/// Cleanup sets this to null, so repeated disposal skips the native step.
		/// </summary>
		private CcgSSTileCombinationManager* fScriptObj;

		/// <summary>
		/// Subscribe and Unsubscribe return without effect while this is null.
		/// </summary>
		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		private void OnDispose()
		{
			this.Cleanup();
		}

		private void OnFinalize()
		{
			this.Cleanup();
			GC.SuppressFinalize(this);
		}

		private void Cleanup()
		{
			if (this.fScriptObj != null)
				ScriptObject.Cleanup(this, (CssObject*)this.fScriptObj, this.fSubscriber, this.fDependencies);
			this.fScriptObj = null;
		}

		internal CcgSSTileCombinationManager* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// A second subscription at the same address is ignored.
				if (!this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Add(key, dependency);
				}
			}
		}

		public virtual void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// The dependency argument is not compared; only the address is.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSTileCombinationManager* scriptObj)
		{
			// Plain store without AddReference.
			this.fScriptObj = scriptObj;
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				this.OnDispose();
			}
			else
			{
				this.OnFinalize();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			// Stops the finalizer from running once Dispose has cleaned up.
			GC.SuppressFinalize(this);
		}
	}
}
