/*
 * Wraps a native CffSSProgressBar pointer and releases it, with its subscriber and dependency map,
 * through ScriptObject.Cleanup on Dispose or finalization. The protected constructor calls
 * Module1.AddReference on a non-null pointer and leaves the map null. The internal constructor
 * registers with a parent subscriber and creates the map, into which dependents subscribe keyed by
 * native address.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class ProgressDialog : ISubscribable, IDisposable
	{
		private CffSSProgressBar* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// Without a map, Subscribe and Unsubscribe on this instance do nothing.
		/// </summary>
		protected ProgressDialog(CffSSProgressBar* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal ProgressDialog(ISubscribable subscriber, CffSSProgressBar* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Runs before the map exists; a null subscriber throws here.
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
			// Cleared so a later Dispose or finalizer skips the native cleanup.
			this.fScriptObj = null;
		}

		internal CffSSProgressBar* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// Duplicate addresses keep the first dependency.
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
				// Removal ignores which dependency is passed.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CffSSProgressBar* scriptObj)
		{
			// No AddReference is made here.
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
			GC.SuppressFinalize(this);
		}
	}
}
