/*
 * Wraps a native CffConnectDatabaseSSOb pointer and gives it, with its subscriber and dependency
 * map, to ScriptObject.Cleanup on Dispose or finalization. The protected constructor calls
 * Module1.AddReference on a non-null pointer. The internal constructor instead subscribes this
 * wrapper to a parent and creates the dependency map. The nested e-mail, phone and status enums
 * carry the same numbers as ConnectCustomer's, but they are separate types, so moving a value
 * between them needs a cast through int.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class ConnectDatabase : ISubscribable, IDisposable
	{
		private CffConnectDatabaseSSOb* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// fDependencies stays null on this path, so Subscribe and Unsubscribe have no effect.
		/// </summary>
		protected ConnectDatabase(CffConnectDatabaseSSOb* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal ConnectDatabase(ISubscribable subscriber, CffConnectDatabaseSSOb* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Runs before the map is created; a null subscriber throws NullReferenceException
			// here.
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
			// Nulling the pointer lets Dispose run more than once without a second native cleanup.
			this.fScriptObj = null;
		}

		internal CffConnectDatabaseSSOb* GetScriptObj()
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
				// Keyed by address; the dependency argument is not compared.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CffConnectDatabaseSSOb* scriptObj)
		{
			// Plain store with no AddReference call.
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

		/// <summary>
		/// Starts at 22, so it does not overlap EPhoneType's 1 to 21.
		/// </summary>
		public enum EEmailType : int
		{
			Type1 = 22,
			Type2 = 23,
			Type3 = 24,
		}

		/// <summary>
		/// Values 1 to 21 with no gaps; none is 0.
		/// </summary>
		public enum EPhoneType : int
		{
			Assistant = 1,
			Business = 2,
			Business2 = 3,
			BusinessFax = 4,
			Callback = 5,
			Car = 6,
			Company = 7,
			Delivery = 14,
			DeliveryFax = 15,
			Home = 8,
			Home2 = 9,
			HomeFax = 10,
			ISDN = 11,
			Installation = 16,
			InstallationFax = 17,
			Invoice = 18,
			InvoiceFax = 19,
			Mobile = 12,
			Other = 20,
			OtherFax = 21,
			Pager = 13,
		}

		/// <summary>
		/// Values 0 to 20 with no gaps; New is 0, the default.
		/// </summary>
		public enum EStatusType : int
		{
			Active = 5,
			Completed = 6,
			Custom1 = 11,
			Custom10 = 20,
			Custom2 = 12,
			Custom3 = 13,
			Custom4 = 14,
			Custom5 = 15,
			Custom6 = 16,
			Custom7 = 17,
			Custom8 = 18,
			Custom9 = 19,
			Declined = 9,
			Lead = 10,
			New = 0,
			OnHold = 2,
			Ordered = 3,
			Posted = 7,
			PrePlanningVisit = 1,
			Presented = 8,
			Remedial = 4,
		}
	}
}
