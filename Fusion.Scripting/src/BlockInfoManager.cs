/*
 * Wraps a native CffBlockInfoManager pointer in a disposable managed object and records which
 * other wrappers depend on it. The protected constructor adopts a pointer and calls
 * Module1.AddReference on it. The internal constructor instead registers the new instance with a
 * parent ISubscribable and creates its own dependency map. Child wrappers enter and leave that map
 * through Subscribe and Unsubscribe, keyed by their native pointer address. Dispose and the
 * finalizer both go through Cleanup, which hands the pointer, parent and map to
 * ScriptObject.Cleanup.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class BlockInfoManager : ISubscribable, IDisposable
    {
        private unsafe CffBlockInfoManager* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        /// <summary>
        /// This path sets neither fSubscriber nor fDependencies, so Subscribe and Unsubscribe on
        /// such an instance find a null map and do nothing.
        /// </summary>
        protected unsafe BlockInfoManager(CffBlockInfoManager* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe BlockInfoManager(ISubscribable subscriber, CffBlockInfoManager* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            // This registers the wrapper with the parent under scriptObj before the local map
            // exists, so the parent can track it from the start.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~BlockInfoManager() {
        	Cleanup();
        }
        
        public void Dispose(
        ) {
        	Cleanup();
        	GC.SuppressFinalize(this);
        }


        #endregion 


        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            // Clearing the pointer means a repeated call, such as Dispose twice, skips
            // ScriptObject.Cleanup the second time.
            fScriptObj = null;
        }

        internal unsafe CffBlockInfoManager* GetScriptObj() { return fScriptObj; }


        #region Subscribing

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


        protected unsafe void SetScriptObj(CffBlockInfoManager* scriptObj) { fScriptObj = scriptObj; }




	}
}
