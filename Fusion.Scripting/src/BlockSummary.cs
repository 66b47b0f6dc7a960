/*
 * Gives a native CffSSBlockSummary pointer a managed, disposable owner and keeps a map of the
 * wrappers that depend on it. An instance is built either by adopting a pointer, which calls
 * Module1.AddReference, or as a child that subscribes itself to a parent ISubscribable and gets
 * its own map. Dependents register and unregister by their native pointer address. Dispose and the
 * finalizer share Cleanup, which calls ScriptObject.Cleanup only while the pointer is still set.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class BlockSummary : ISubscribable, IDisposable
    {
        private unsafe CffSSBlockSummary* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe BlockSummary(CffSSBlockSummary* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe BlockSummary(ISubscribable subscriber, CffSSBlockSummary* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~BlockSummary() {
        	Cleanup();
        }
        
        public void Dispose(
        ) {
        	Cleanup();
        	// Once Cleanup has run here, the finalizer is no longer needed, so it is suppressed
        	// and Cleanup is not run a second time from the GC thread.
        	GC.SuppressFinalize(this);
        }


        #endregion 


        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CffSSBlockSummary* GetScriptObj() { return fScriptObj; }


        #region Subscribing

        /// <summary>
        /// Keys are pointer addresses and duplicates are ignored. If A and then B subscribe with
        /// the same pointer, A stays stored and B is dropped.
        /// </summary>
        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Add(ptr, dependency);
                }
            }
        }


        /// <summary>
        /// The entry is removed by address alone, whatever dependency object is passed. An address
        /// that is not in the map is a no-op.
        /// </summary>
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


        protected unsafe void SetScriptObj(CffSSBlockSummary* scriptObj) { fScriptObj = scriptObj; }




	}
}
