/*
 * Manages a native CffSSClashInfo object from C#, either creating one itself or wrapping an
 * existing pointer, and tracks dependent wrappers by native address. The public constructor gets
 * memory from Module1.utBaseAllocPtr and builds the object in place with ConstructClashInfo. The
 * protected constructor adopts a pointer and calls AddReference. The internal constructor
 * subscribes to a parent and creates a dependency map. Dispose and the finalizer both end in
 * Cleanup, which calls ScriptObject.Cleanup while the pointer is still set.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class ClashInfo : ISubscribable, IDisposable
    {
        private unsafe CffSSClashInfo* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        public unsafe ClashInfo()
            : base()
        {
            // The public path creates no dependency map, so Subscribe is a no-op on instances
            // built here.
            void* memory = Module1.utBaseAllocPtr(64);
            bool constructed = false;
            try
            {
                // If the allocation returned null, the wrapper holds a null pointer instead of
                // throwing, and Cleanup later skips it.
                fScriptObj = memory != null ? Module1.ConstructClashInfo((CffSSClashInfo*)memory) : null;
                constructed = true;
            }
            finally
            {
                // If ConstructClashInfo throws, constructed stays false, so the raw memory is
                // freed before the exception propagates. After success, the memory belongs to
                // fScriptObj.
                if (!constructed) Module1.FreeBase(memory);
            }
        }


        protected unsafe ClashInfo(CffSSClashInfo* scriptObj)
        {
            fScriptObj = scriptObj; 
            if (fScriptObj != null) Module1.AddReference((CssObject*)fScriptObj);
        }


        internal unsafe ClashInfo(ISubscribable subscriber, CffSSClashInfo* scriptObj)
        {
            fScriptObj = scriptObj;
            
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~ClashInfo() {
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
            fScriptObj = null;
        }

        internal unsafe CffSSClashInfo* GetScriptObj() { return fScriptObj; }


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


        protected unsafe void SetScriptObj(CffSSClashInfo* scriptObj) { fScriptObj = scriptObj; }




	}
}
