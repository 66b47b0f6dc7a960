/*
 * Gives a native CffSSTileAreaObj pointer a managed, disposable owner and tracks dependent
 * wrappers by native address. The protected constructor adopts a pointer and calls
 * Module1.AddReference when it is non-null. The internal constructor subscribes the instance to a
 * parent and creates its dependency map. Subscribe and Unsubscribe keep that map up to date.
 * Cleanup runs from Dispose or the finalizer and forwards the pointer, parent and map to
 * ScriptObject.Cleanup.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class RoomTileObj : ISubscribable, IDisposable
    {
        private unsafe CffSSTileAreaObj* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe RoomTileObj(CffSSTileAreaObj* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe RoomTileObj(ISubscribable subscriber, CffSSTileAreaObj* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            // The parent gets this wrapper before fDependencies exists. Any Subscribe call on this
            // instance during that call would be ignored.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~RoomTileObj() {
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
            // The null guard makes repeated Cleanup calls safe to issue in any order.
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CffSSTileAreaObj* GetScriptObj() { return fScriptObj; }


        #region Subscribing

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr ptr = new IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(ptr))
                {
                    // The first dependency registered for an address wins; later ones with the
                    // same address are ignored.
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


        protected unsafe void SetScriptObj(CffSSTileAreaObj* scriptObj) { fScriptObj = scriptObj; }




	}
}
