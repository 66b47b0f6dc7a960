/*
 * Manages a native CffSSResourceProfileManager object from C#, either allocating a new one or
 * wrapping an existing pointer, and tracks dependent wrappers by address. The public constructor
 * gets memory from Module1.utBaseAllocPtr and builds the object with
 * ConstructResourceProfileManager. The protected constructor adopts a pointer and calls
 * AddReference. The internal constructor subscribes to a parent and creates the dependency map.
 * Dispose and the finalizer share Cleanup, which calls ScriptObject.Cleanup once per pointer.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class ResourceProfileManager : ISubscribable, IDisposable
    {
        private unsafe CffSSResourceProfileManager* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        public unsafe ResourceProfileManager()
            : base()
        {
            // Instances from this constructor get no dependency map and no parent, so Subscribe
            // and Unsubscribe do nothing on them.
            void* memory = Module1.utBaseAllocPtr(168);
            bool constructed = false;
            try
            {
                // Null memory yields a null fScriptObj and no constructor call.
                fScriptObj = memory != null ? Module1.ConstructResourceProfileManager((CffSSResourceProfileManager*)memory) : null;
                constructed = true;
            }
            finally
            {
                // This frees the memory only if construction threw before constructed was set. On
                // success, the memory is owned by fScriptObj.
                if (!constructed) Module1.FreeBase(memory);
            }
        }


        protected unsafe ResourceProfileManager(CffSSResourceProfileManager* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe ResourceProfileManager(ISubscribable subscriber, CffSSResourceProfileManager* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~ResourceProfileManager() {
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
            // The guard and the reset below make a second Cleanup call skip ScriptObject.Cleanup.
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CffSSResourceProfileManager* GetScriptObj() { return fScriptObj; }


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


        protected unsafe void SetScriptObj(CffSSResourceProfileManager* scriptObj) { fScriptObj = scriptObj; }




	}
}
