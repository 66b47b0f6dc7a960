/*
 * Wraps a native CcgSSTileCombination pointer, which is attached through SetScriptObj. On Dispose
 * or finalization, the pointer goes to ScriptObject.Cleanup with the subscriber and the map of
 * dependents keyed by native address.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class TileCombination : ISubscribable, IDisposable
	{
		/// <summary>
		/// Nulled by Cleanup so a second cleanup is skipped.
		/// </summary>
		private CcgSSTileCombination* fScriptObj;

		/// <summary>
		/// While null, Subscribe and Unsubscribe do nothing.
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

		internal CcgSSTileCombination* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// An address already present keeps its first dependency.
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
				// Removes by address only.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSTileCombination* scriptObj)
		{
			// Stores the pointer with no AddReference call.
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
			// Prevents the finalizer path from running after an explicit Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
