/*
 * Wraps a native object pointer so managed code can hold it, dispose it and link it to other
 * wrappers. Depending on the constructor, the wrapper either adds a native reference to the
 * pointer or registers itself with a subscriber, which stores it under the pointer's address. Only
 * wrappers built for a subscriber keep their own dependents map. Cleanup forwards the pointer,
 * subscriber and map to ScriptObject.Cleanup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class SeriesManager : ISubscribable, IDisposable
    {
        private CcgSeriesManager* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        /// <summary>
        /// Leaves fSubscriber and fDependencies null; the reference added below is the only setup.
        /// </summary>
        protected SeriesManager(CcgSeriesManager* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal SeriesManager(ISubscribable subscriber, CcgSeriesManager* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~SeriesManager()
        {
            Dispose(false);
        }
        /// <summary>
        /// The null check also covers wrappers whose pointer was never set.
        /// </summary>
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Callers get null after disposal and must check before use.
        /// </summary>
        internal CcgSeriesManager* GetScriptObj()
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
        /// The entry is found by address, so it is removed whichever dependent it holds.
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
        /// Assigns without touching references or subscriptions.
        /// </summary>
        protected void SetScriptObj(CcgSeriesManager* scriptObj)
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
