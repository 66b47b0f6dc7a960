/*
 * Wraps a native CcgSSEnhancedPreviewList pointer, keeps a map of dependents by native address,
 * and passes pointer, subscriber and map to ScriptObject.Cleanup on Dispose or finalization. A
 * wrapper built through the protected constructor calls Module1.AddReference and has no map. One
 * built through the internal constructor is registered with its parent subscriber and gets an
 * empty map.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class EnhancedPreviewList : ISubscribable, IDisposable
	{
		private CcgSSEnhancedPreviewList* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// No map is created here, so the Subscribe calls on this instance are ignored.
		/// </summary>
		protected EnhancedPreviewList(CcgSSEnhancedPreviewList* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal EnhancedPreviewList(ISubscribable subscriber, CcgSSEnhancedPreviewList* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Registration with the parent happens before fDependencies exists; a null subscriber
			// throws here.
			fSubscriber.Subscribe(this, (CssObject*)scriptObj);
			fDependencies = new Dictionary<IntPtr, IDisposable>();
		}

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
			// Cleared so a later Dispose or the finalizer skips the native cleanup.
			this.fScriptObj = null;
		}

		internal CcgSSEnhancedPreviewList* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// A repeat address is ignored and the original dependency stays.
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
				// Removes by address whichever dependency is stored there.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSEnhancedPreviewList* scriptObj)
		{
			// Stores the pointer without AddReference.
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
			// Suppresses finalization so the finalizer path does not run after an explicit
			// Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
