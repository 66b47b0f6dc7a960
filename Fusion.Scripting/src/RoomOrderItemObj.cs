/*
 * Wraps a native CffSSOrderItem pointer in a disposable managed object and records the wrappers
 * that depend on it. The protected constructor adopts a pointer and calls Module1.AddReference on
 * it. The internal constructor registers the instance with a parent ISubscribable and creates a
 * dependency map keyed by native address. Dispose and the finalizer both call Cleanup, which
 * passes pointer, parent and map to ScriptObject.Cleanup.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class RoomOrderItemObj : ISubscribable, IDisposable
    {
        private unsafe CffSSOrderItem* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe RoomOrderItemObj(CffSSOrderItem* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe RoomOrderItemObj(ISubscribable subscriber, CffSSOrderItem* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~RoomOrderItemObj() {
        	Cleanup();
        }
        
        public void Dispose(
        ) {
        	Cleanup();
        	// Cleanup has already run at this point, so the finalizer is suppressed and will not
        	// run it again.
        	GC.SuppressFinalize(this);
        }


        #endregion 


        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CffSSOrderItem* GetScriptObj() { return fScriptObj; }


        #region Subscribing

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                // With the same address registered twice, the first dependency stays and the
                // second is dropped.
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
                // Matching uses only the address, so any dependency object passed with a
                // registered pointer removes that entry.
                if (fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Remove(ptr);
                }
            }
        }


        #endregion


        protected unsafe void SetScriptObj(CffSSOrderItem* scriptObj) { fScriptObj = scriptObj; }




	}
}
