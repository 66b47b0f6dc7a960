/*
 * Couples a native object pointer to a managed wrapper that is released explicitly or by the
 * finalizer. A wrapper is either given a pointer directly, which adds a native reference, or
 * created for a subscriber that lists it as a dependent. Only the second kind also keeps a map of
 * its own dependents. Release goes through ScriptObject.Cleanup with the pointer, subscriber and
 * map, and afterwards the pointer is cleared.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class FactorSet : ISubscribable, IDisposable
    {
        private CcgFMFFactorSet* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        /// <summary>
        /// No subscriber is set on this path, so Cleanup passes a null subscriber and a null map.
        /// </summary>
        protected FactorSet(CcgFMFFactorSet* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal FactorSet(ISubscribable subscriber, CcgFMFFactorSet* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            // Throws NullReferenceException if subscriber is null; the wrapper is entered under
            // scriptObj.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~FactorSet()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgFMFFactorSet* GetScriptObj()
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
        /// <summary>
        /// Does nothing when the address is absent or the map is null.
        /// </summary>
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
        /// Replaces the pointer without adding a reference or releasing the one held before.
        /// </summary>
        protected void SetScriptObj(CcgFMFFactorSet* scriptObj)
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
