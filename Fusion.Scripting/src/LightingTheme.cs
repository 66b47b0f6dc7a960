/*
 * Wraps a native CcgSSLightingTheme pointer and releases it through ScriptObject.Cleanup, along
 * with its subscriber and dependency map, on Dispose or finalization. The protected constructor
 * calls Module1.AddReference on a non-null pointer and leaves the map null. The internal
 * constructor registers with a parent subscriber and creates the map so that dependents can
 * subscribe by native address.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class LightingTheme : ISubscribable, IDisposable
	{
		private CcgSSLightingTheme* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// Instances from here have no dependency map, so Subscribe and Unsubscribe do nothing.
		/// </summary>
		protected LightingTheme(CcgSSLightingTheme* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal LightingTheme(ISubscribable subscriber, CcgSSLightingTheme* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Runs before fDependencies is created; a null subscriber throws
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
			// Nulling the pointer makes a second cleanup a no-op.
			this.fScriptObj = null;
		}

		internal CcgSSLightingTheme* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// An address already in the map keeps its first dependency.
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
				// Removes by address regardless of which dependency is passed.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSLightingTheme* scriptObj)
		{
			// No AddReference is made on this path.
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
