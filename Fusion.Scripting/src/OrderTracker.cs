/*
 * Gives a native CffSSOrderTracker pointer a managed, disposable owner and records the wrappers
 * that depend on it. The protected constructor adopts a pointer and calls Module1.AddReference on
 * it. The internal constructor subscribes the instance to a parent under its own pointer and then
 * creates its dependency map. Dispose and the finalizer both route through Cleanup, which hands
 * everything to ScriptObject.Cleanup. The class also defines the EOrderStatus codes.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class OrderTracker : ISubscribable, IDisposable
    {
        private unsafe CffSSOrderTracker* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe OrderTracker(CffSSOrderTracker* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe OrderTracker(ISubscribable subscriber, CffSSOrderTracker* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~OrderTracker() {
        	Cleanup();
        }
        
        public void Dispose(
        ) {
        	Cleanup();
        	GC.SuppressFinalize(this);
        }


        #endregion 


        /// <summary>
        /// The int values are set explicitly and differ from the listed order. New is 0 and
        /// Complete is 3, so numeric comparisons follow the values, not the declaration order.
        /// </summary>
        public enum EOrderStatus : int
        {
            Acknowledged = 2,
            Committed = 1,
            Complete = 3,
            New = 0
		}


        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CffSSOrderTracker* GetScriptObj() { return fScriptObj; }


        #region Subscribing

        /// <summary>
        /// An instance made by the protected constructor has no map, so this call returns without
        /// storing anything.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                // Duplicate pointers keep their first registration; a later one with the same
                // address is ignored.
                if (!fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Add(ptr, dependency);
                }
            }
        }


        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                if (fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Remove(ptr);
                }
            }
        }


        #endregion


        protected unsafe void SetScriptObj(CffSSOrderTracker* scriptObj) { fScriptObj = scriptObj; }




	}
}
