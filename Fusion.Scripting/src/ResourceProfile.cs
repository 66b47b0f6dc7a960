/*
 * Owns a native CffSSResourceProfile pointer through a managed IDisposable and keeps dependent
 * wrappers in a map keyed by native address. The protected constructor adopts a pointer and calls
 * Module1.AddReference when it is non-null. The internal constructor subscribes the new instance
 * to a parent and creates the map. Subscribe adds entries and Unsubscribe removes them. Cleanup,
 * reached from Dispose or the finalizer, forwards pointer, parent and map to ScriptObject.Cleanup.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class ResourceProfile : ISubscribable, IDisposable
    {
        private unsafe CffSSResourceProfile* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        protected unsafe ResourceProfile(CffSSResourceProfile* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe ResourceProfile(ISubscribable subscriber, CffSSResourceProfile* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            // The parent receives this wrapper and its native pointer, and the local map is
            // created afterwards.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~ResourceProfile() {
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
            // The pointer is cleared even when it was already null, so later GetScriptObj calls
            // return null.
            fScriptObj = null;
        }

        internal unsafe CffSSResourceProfile* GetScriptObj() { return fScriptObj; }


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
                // If the address is missing, nothing happens, so unsubscribing twice is harmless.
                if (fDependencies.ContainsKey(ptr))
                {
                    fDependencies.Remove(ptr);
                }
            }
        }


        #endregion


        protected unsafe void SetScriptObj(CffSSResourceProfile* scriptObj) { fScriptObj = scriptObj; }




	}
}
