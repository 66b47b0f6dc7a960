/*
 * Wraps a native CcgSSPanormaicImage pointer. The public constructor allocates and constructs the
 * native object itself; the other two constructors take one already made. The protected
 * constructor calls Module1.AddReference. The internal one subscribes to a parent and creates the
 * dependency map. On Dispose or finalization, the pointer, subscriber and map go to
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
	public unsafe partial class PanoramicBackground : ISubscribable, IDisposable
	{
		private CcgSSPanormaicImage* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		public PanoramicBackground()
		{
			// Requests 120 bytes; a null result leads to a null fScriptObj.
			void* memory = Module1.utBaseAllocPtr(120uL);
			CcgSSPanormaicImage* value;
			bool constructed = false;
			try
			{
				if (memory != null)
				{
					// Construction runs in place in the block just allocated.
					value = Module1.ConstructPanoramicImage((CcgSSPanormaicImage*)memory);
				}
				else
				{
					value = null;
				}
				// Set only after construction returns, so an exception leaves it false.
				constructed = true;
			}
			finally
			{
				if (!constructed)
				{
					// Frees the allocated block through FreeBase when ConstructPanoramicImage
					// threw. On a throw the constructor does not complete, and the exception
					// propagates.
					Module1.___CxxCallUnwindDelDtor((delegate*<void*, void>)(&Module1.FreeBase), memory);
				}
			}
			// This path makes no AddReference call and creates no dependency map, so Subscribe
			// does nothing here.
			fScriptObj = value;
		}

		protected PanoramicBackground(CcgSSPanormaicImage* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal PanoramicBackground(ISubscribable subscriber, CcgSSPanormaicImage* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Called before fDependencies is assigned; a null subscriber throws here.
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
			// Cleared so that repeated disposal skips the native cleanup.
			this.fScriptObj = null;
		}

		internal CcgSSPanormaicImage* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// A repeat address is ignored.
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
				// Matching is by address only.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CcgSSPanormaicImage* scriptObj)
		{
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
