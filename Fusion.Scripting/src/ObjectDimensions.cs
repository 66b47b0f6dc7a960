/*
 * Allocates and owns a native CffScriptedObjDims object and tracks wrappers that depend on it by
 * native address. Its only constructor gets memory from Module1.utBaseAllocPtr, builds the object
 * in place with ConstructScriptedObjDims, and then creates the dependency map. This constructor
 * sets no parent subscriber, so the instance acts only as a parent to others. Dispose and the
 * finalizer share Cleanup, which calls ScriptObject.Cleanup while the pointer is set.
 */
using System;
using System.Collections.Generic;
using Fusion;
using Fusion.Scripting;

namespace Fusion.Scripting
{
    public partial class ObjectDimensions : ISubscribable, IDisposable
    {
        private unsafe CffScriptedObjDims* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;


        #region Construction and Disposal

        public unsafe ObjectDimensions()
            : base()
        {
            void* memory = Module1.utBaseAllocPtr(208);
            bool constructed = false;
            try
            {
                // A null allocation leaves fScriptObj null without an exception, and Cleanup then
                // does nothing.
                fScriptObj = memory != null ? Module1.ConstructScriptedObjDims((CffScriptedObjDims*)memory) : null;
                constructed = true;
            }
            finally
            {
                // This frees the raw memory only when construction threw. A successful build hands
                // the memory over to fScriptObj.
                if (!constructed) Module1.FreeBase(memory);
            }
            // The map is created after the native object, so other wrappers can subscribe here as
            // soon as construction returns.
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }


        ~ObjectDimensions() {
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

        internal unsafe CffScriptedObjDims* GetScriptObj() { return fScriptObj; }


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


        protected unsafe void SetScriptObj(CffScriptedObjDims* scriptObj) { fScriptObj = scriptObj; }




	}
}
