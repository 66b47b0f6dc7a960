/*
 * Holds a pointer to a native CcgSSBasicTradeRetailPrice and passes it to ScriptObject.Cleanup
 * when the wrapper is disposed or finalized. The pointer arrives in one of three ways: the
 * protected constructor, which calls Module1.AddReference on a non-null pointer; the internal
 * constructor, which registers with a parent subscriber and creates the dependency map; or
 * SetScriptObj. Subscribe and Unsubscribe keep a map of dependents keyed by native address. That
 * map goes to ScriptObject.Cleanup together with the subscriber.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class BasicTradeRetailPrice : ISubscribable, IDisposable
	{
		private CcgSSBasicTradeRetailPrice* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// Leaves every field null; a derived class is expected to attach the object through
		/// SetScriptObj.
		/// </summary>
		protected BasicTradeRetailPrice()
		{
		}

		protected BasicTradeRetailPrice(CcgSSBasicTradeRetailPrice* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal BasicTradeRetailPrice(ISubscribable subscriber, CcgSSBasicTradeRetailPrice* scriptObj)
		{
			// Unlike the protected constructor, this path makes no AddReference call.
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// This runs before fDependencies is created, and a null subscriber throws
			// NullReferenceException here.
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
			// Nulling the pointer makes Cleanup idempotent: a second Dispose, or a finalizer after
			// Dispose, finds null and skips the native call.
			this.fScriptObj = null;
		}

		internal CcgSSBasicTradeRetailPrice* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// If the address is already present, the new dependency is ignored.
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
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSBasicTradeRetailPrice* scriptObj)
		{
			// Stores the pointer without AddReference. The derived SetScriptObj methods call
			// Module1.AddReference after this.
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
			// Stops the finalizer from running a second, now-empty cleanup after an explicit
			// Dispose.
			GC.SuppressFinalize(this);
		}
	}
}
