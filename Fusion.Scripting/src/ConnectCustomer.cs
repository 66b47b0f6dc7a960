/*
 * Wraps a native CffConnectCustomerSSOb pointer and hands it, with its subscriber and dependency
 * map, to ScriptObject.Cleanup on Dispose or finalization. The protected constructor calls
 * Module1.AddReference on a non-null pointer. The internal constructor instead registers this
 * wrapper with a parent subscriber and creates the dependency map. Nested enums give the fixed
 * integer codes for addresses, e-mail, phone, status, title and general data types.
 */
using System;
using System.Runtime;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;

namespace Fusion.Scripting
{
	public unsafe partial class ConnectCustomer : ISubscribable, IDisposable
	{
		private CffConnectCustomerSSOb* fScriptObj;

		private Dictionary<IntPtr, IDisposable> fDependencies;

		private ISubscribable fSubscriber;

		/// <summary>
		/// Leaves fDependencies null, so Subscribe and Unsubscribe do nothing on an instance built
		/// this way.
		/// </summary>
		protected ConnectCustomer(CffConnectCustomerSSOb* scriptObj)
		{
			this.fScriptObj = scriptObj;
			if (this.fScriptObj != null)
			{
				Module1.AddReference((CssObject*)this.fScriptObj);
			}
		}

		internal ConnectCustomer(ISubscribable subscriber, CffConnectCustomerSSOb* scriptObj)
		{
			fScriptObj = scriptObj;
			fSubscriber = subscriber;
			// Called before fDependencies is assigned; a null subscriber throws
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
			// Cleared after the call so that repeated cleanup skips the native step.
			this.fScriptObj = null;
		}

		internal CffConnectCustomerSSOb* GetScriptObj()
		{
			return this.fScriptObj;
		}

		public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
		{
			if (this.fDependencies != null)
			{
				IntPtr key = (IntPtr)scriptObj;
				// Duplicate addresses keep the first dependency registered.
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
				// Matches on address only; a different dependency at the same address is still
				// removed.
				if (this.fDependencies.ContainsKey(key))
				{
					this.fDependencies.Remove(key);
				}
			}
		}

		protected void SetScriptObj(CffConnectCustomerSSOb* scriptObj)
		{
			// No AddReference is made here, unlike the protected constructor.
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
			// Runs the virtual Dispose(true), so a subclass's override is used.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Values run 1 to 5 with no 0, so a default-initialised field holds no named member.
		/// </summary>
		public enum EAddressType : int
		{
			Delivery = 2,
			Home = 1,
			Installation = 3,
			Invoice = 4,
			Other = 5,
		}

		/// <summary>
		/// Starts at 22, directly above EPhoneType's highest value of 21, so the two sets share no
		/// number.
		/// </summary>
		public enum EEmailType : int
		{
			Type1 = 22,
			Type2 = 23,
			Type3 = 24,
		}

		/// <summary>
		/// Text is 0, the value a default-initialised field reads as.
		/// </summary>
		public enum EGenDataType : int
		{
			Boolean = 3,
			Date = 2,
			Numeric = 1,
			Text = 0,
			TextList = 4,
		}

		/// <summary>
		/// Values 1 to 21 with no gaps and no 0. Members are listed alphabetically, so the
		/// declaration order says nothing about the numbers.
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
		/// Values 0 to 20 with no gaps; New is 0 and is what a default value reads as. Custom1 to
		/// Custom10 map to 11 to 20.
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

		/// <summary>
		/// Mr is 0 and is what an unset value means; Blank is 16, after the twelve Other slots 4 to
		/// 15; new titles need unused values.
		/// </summary>
		public enum ETitleType : int
		{
			Blank = 16,
			Miss = 2,
			Mr = 0,
			Mrs = 1,
			Ms = 3,
			Other1 = 4,
			Other10 = 13,
			Other11 = 14,
			Other12 = 15,
			Other2 = 5,
			Other3 = 6,
			Other4 = 7,
			Other5 = 8,
			Other6 = 9,
			Other7 = 10,
			Other8 = 11,
			Other9 = 12,
		}
	}
}
