/*
 * Wraps a native object pointer in a managed, disposable class that can sit in a chain of
 * dependents. A wrapper adopted from a bare pointer adds a native reference and has neither a
 * subscriber nor a map. A wrapper created for a subscriber is entered in that subscriber's map
 * under the pointer and gets a map for its own dependents. Dispose and the finalizer both reach
 * Cleanup, which forwards to ScriptObject.Cleanup and clears the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class UnitDLTType : ISubscribable, IDisposable
    {
        /// <summary>
        /// Native object this wrapper stands for. It is passed to Module1 calls and read through
        /// GetScriptObj.
        /// </summary>
        private CcgUnitDLTTypeInfo* fScriptObj;
        /// <summary>
        /// Null for wrappers made by the protected constructor, which makes Subscribe and
        /// Unsubscribe do nothing.
        /// </summary>
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        protected UnitDLTType(CcgUnitDLTTypeInfo* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        /// <summary>
        /// subscriber is dereferenced and must be non-null.
        /// </summary>
        internal UnitDLTType(ISubscribable subscriber, CcgUnitDLTTypeInfo* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~UnitDLTType()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgUnitDLTTypeInfo* GetScriptObj()
        {
            return fScriptObj;
        }
        public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                // Two wrappers around the same native object map to one entry.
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
        protected void SetScriptObj(CcgUnitDLTTypeInfo* scriptObj)
        {
            fScriptObj = scriptObj;
        }
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both branches call Cleanup, so the outcome does not depend on the flag.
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
        /// <summary>
        /// After this the finalizer no longer runs, and later calls find a null pointer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
