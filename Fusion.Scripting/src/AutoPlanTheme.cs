/*
 * Wraps a native object pointer in a managed, disposable class that can also build a new native
 * object itself. The public constructor allocates native memory and constructs the object in it.
 * The protected constructor adopts an existing pointer and adds a reference. The internal
 * constructor registers the wrapper with a subscriber and starts a map of its own dependents.
 * Release goes through ScriptObject.Cleanup, from Dispose or from the finalizer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class AutoPlanTheme : ISubscribable, IDisposable
    {
        private CcgAutoplanTheme* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        public AutoPlanTheme()
        {
            // Memory is obtained first and the construct call builds the object in it; if the
            // block is null, the wrapper keeps a null pointer.
            void* memory = Module1.utBaseAllocPtr(304UL);
            CcgAutoplanTheme* scriptObj = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    scriptObj = Module1.ConstructAutoplanTheme((CcgAutoplanTheme*)memory);
                }
                constructed = true;
            }
            finally
            {
                // Runs only when the construct call threw, and returns the block before the
                // exception leaves the constructor.
                if (!constructed)
                {
                    Module1.FreeBase(memory);
                }
            }
            // This path adds no reference and sets no subscriber or dependents map, so Subscribe
            // and Unsubscribe on this wrapper do nothing.
            fScriptObj = scriptObj;
        }
        protected AutoPlanTheme(CcgAutoplanTheme* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal AutoPlanTheme(ISubscribable subscriber, CcgAutoplanTheme* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~AutoPlanTheme()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgAutoplanTheme* GetScriptObj()
        {
            return fScriptObj;
        }
        public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new IntPtr(scriptObj);
                if (!fDependencies.ContainsKey(key))
                {
                    fDependencies.Add(key, dependency);
                }
            }
        }
        public virtual void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr key = new IntPtr(scriptObj);
                if (fDependencies.ContainsKey(key))
                {
                    fDependencies.Remove(key);
                }
            }
        }
        /// <summary>
        /// Plain assignment: no reference is added and the old pointer is not cleaned up.
        /// </summary>
        protected void SetScriptObj(CcgAutoplanTheme* scriptObj)
        {
            fScriptObj = scriptObj;
        }
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (disposing)
            {
                Cleanup();
            }
            else
            {
                Cleanup();
                GC.SuppressFinalize(this);
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
