/*
 * Holds a native object pointer in a managed wrapper that can be disposed or finalized and that
 * tracks dependent wrappers by native address. Subscribe and Unsubscribe maintain the dependents
 * map, and Cleanup hands the pointer, subscriber and map to ScriptObject.Cleanup before clearing
 * the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class ImageManager : ISubscribable, IDisposable
    {
        private CcgImageManager* fScriptObj;
        /// <summary>
        /// While this is null, Subscribe and Unsubscribe do nothing.
        /// </summary>
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        ~ImageManager()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            // Skipped when no pointer is held, so disposing an empty wrapper makes no native call.
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgImageManager* GetScriptObj()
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
        /// Sets the pointer only; it is not registered with any subscriber.
        /// </summary>
        protected void SetScriptObj(CcgImageManager* scriptObj)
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
        /// Suppressing finalization means Cleanup runs here and the finalizer does not run later.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
