/*
 * Wraps a native CcgSSPanormaicBackgroundManager pointer and passes it, with its subscriber and
 * dependency map, to ScriptObject.Cleanup when disposed or finalized. The protected constructor
 * calls Module1.AddReference on a non-null pointer and creates no map. The internal constructor
 * subscribes this wrapper to its parent and creates an empty map. Dependents then register in that
 * map by native address.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class PanoramicBackgroundManager : ISubscribable, IDisposable
	{
		private CcgSSPanormaicBackgroundManager* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// fDependencies stays null here, so this instance ignores Subscribe and Unsubscribe.
		/// </summary>
		protected PanoramicBackgroundManager(CcgSSPanormaicBackgroundManager* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal PanoramicBackgroundManager(ISubscribable subscriber, CcgSSPanormaicBackgroundManager* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Subscription to the parent precedes map creation; a null subscriber throws
			// NullReferenceException.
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
			// Nulling the pointer makes Cleanup safe to call again; the second call skips the
			// native step.
			this.fScriptObj = null;
		}

		internal CcgSSPanormaicBackgroundManager* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// Keeps the first dependency when the same address is subscribed twice.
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
				// Removes whatever is stored at the address; the dependency argument is unused.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSPanormaicBackgroundManager* scriptObj)
		{
			// Stores the pointer without the AddReference call made by the protected constructor.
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
			// Keeps the finalizer from running the cleanup path again.
			GC.SuppressFinalize(this);
		}
	}
}
