/*
 * Wraps a native CcgSSTileInfo pointer, which is attached through SetScriptObj. Dispose or
 * finalization hands the pointer, subscriber and map of dependents by native address to
 * ScriptObject.Cleanup.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class TileInfo : ISubscribable, IDisposable
	{
		/// <summary>
		/// Cleanup nulls this so that a second call skips the native cleanup.
		/// </summary>
		private CcgSSTileInfo* fScriptObj;

		/// <summary>
		/// While null, subscriptions are silently ignored.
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

		internal CcgSSTileInfo* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// The first dependency at an address is kept; later ones are dropped.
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
				// Removes by address alone.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSTileInfo* scriptObj)
		{
			// Stores the pointer without calling AddReference.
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
			// Suppresses finalization after an explicit Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
