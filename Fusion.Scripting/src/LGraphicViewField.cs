/*
 * Wraps a native CffSSGraphicViewField pointer on top of the LLayField wrapper, which holds the
 * same address as a CssoLayField. SetScriptObj attaches the object to both levels. Disposal cleans
 * this level through ScriptObject.Cleanup and then calls the base's Dispose. Subscriber and
 * dependency map here are separate from the base's and are cleaned up with this level only.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class LGraphicViewField : LLayField, ISubscribable, IDisposable
	{
		/// <summary>
		/// Shares its address with the base's pointer after SetScriptObj. Cleanup nulls it so that
		/// a repeated cleanup is skipped.
		/// </summary>
		private CffSSGraphicViewField* fScriptObj;

		/// <summary>
		/// While null, Subscribe and Unsubscribe return without effect.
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

		internal CffSSGraphicViewField* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// The first dependency stored at an address wins; later ones are dropped.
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
				// Only the address is compared, not the dependency.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		/// <summary>
		/// The base pointer is set first (the base adds no reference), then this level adds the one
		/// reference and stores the typed pointer.
		/// </summary>
		protected void SetScriptObj(CffSSGraphicViewField* scriptObj)
		{
			base.SetScriptObj((CssoLayField*)scriptObj);
			Module1.AddReference((CssObject*)scriptObj);
			this.fScriptObj = scriptObj;
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The base's public Dispose reaches here with true, so this level is released before
			// the base.
			if (disposing)
			{
				try
				{
					this.OnDispose();
				}
				finally
				{
					// In finally so the base is released even if this level's cleanup throws.
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					this.OnFinalize();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
