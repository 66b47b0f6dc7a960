/*
 * Gives a native object pointer a managed, disposable wrapper that takes part in a chain of
 * dependents. Built from a bare pointer, it adds a native reference. Built for a subscriber, it is
 * entered in that subscriber's map under the pointer and gets its own map for later dependents.
 * Dispose and the finalizer both route to Cleanup, which hands everything to ScriptObject.Cleanup
 * and clears the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class AutoPlanThemeManager : ISubscribable, IDisposable
    {
        private CcgAutoplanThemeManager* fScriptObj;
        /// <summary>
        /// Maps a dependent's native address to the dependent; it is null unless the internal
        /// constructor ran.
        /// </summary>
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        protected AutoPlanThemeManager(CcgAutoplanThemeManager* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal AutoPlanThemeManager(ISubscribable subscriber, CcgAutoplanThemeManager* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            // Registration happens before the map below exists, so the subscriber receives this
            // wrapper while its own map is still null.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~AutoPlanThemeManager()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgAutoplanThemeManager* GetScriptObj()
        {
            return fScriptObj;
        }
        /// <summary>
        /// With a null map, as after the protected constructor, nothing is recorded.
        /// </summary>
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
        protected void SetScriptObj(CcgAutoplanThemeManager* scriptObj)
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
        /// <summary>
        /// After Dispose the finalizer is suppressed, so Cleanup runs here and not again from the
        /// finalizer.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
