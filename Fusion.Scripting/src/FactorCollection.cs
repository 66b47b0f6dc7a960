/*
 * Wraps a native object pointer in a managed class that disposes it and tracks dependent wrappers.
 * The protected constructor adopts the pointer and adds a native reference. The internal
 * constructor instead registers with a subscriber and creates the dependents map. Subscribe and
 * Unsubscribe keep that map keyed by native address, and Cleanup passes it, the pointer and the
 * subscriber to ScriptObject.Cleanup before clearing the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class FactorCollection : ISubscribable, IDisposable
    {
        private CcgFMFFactorCollection* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        protected FactorCollection(CcgFMFFactorCollection* scriptObj)
        {
            // A null pointer is kept without adding a reference, and Cleanup later skips it.
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal FactorCollection(ISubscribable subscriber, CcgFMFFactorCollection* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~FactorCollection()
        {
            Dispose(false);
        }
        /// <summary>
        /// After the first run fScriptObj is null, so repeated Dispose calls do nothing further.
        /// </summary>
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Returns null once the wrapper has been disposed.
        /// </summary>
        internal CcgFMFFactorCollection* GetScriptObj()
        {
            return fScriptObj;
        }
        public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                // Keys are the native address, so two wrappers for the same object share one slot.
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
        protected void SetScriptObj(CcgFMFFactorCollection* scriptObj)
        {
            fScriptObj = scriptObj;
        }
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            // Both values lead to Cleanup, so the release does not depend on the flag.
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
