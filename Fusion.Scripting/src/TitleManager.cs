/*
 * Wraps a native object pointer in a managed class that is released explicitly or by the finalizer
 * and keeps a dependents map. Besides adopting a pointer with an added reference or registering
 * with a subscriber, it has a parameterless constructor that leaves the pointer, subscriber and
 * map null. Cleanup passes whatever is set to ScriptObject.Cleanup and clears the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class TitleManager : ISubscribable, IDisposable
    {
        /// <summary>
        /// Held as a plain CssObject pointer, so it needs no cast for Module1.AddReference or Subscribe.
        /// </summary>
        private CssObject* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        /// <summary>
        /// Everything stays null: Cleanup skips the native call, and Subscribe records nothing
        /// because no map exists.
        /// </summary>
        protected TitleManager()
        {
        }

        protected TitleManager(CssObject* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference(fScriptObj);
            }
        }
        /// <summary>
        /// subscriber must be non-null; it records this wrapper under scriptObj's address.
        /// </summary>
        internal TitleManager(ISubscribable subscriber, CssObject* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~TitleManager()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            // Runs at most once per held pointer, because the pointer is nulled right after.
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CssObject* GetScriptObj()
        {
            return fScriptObj;
        }
        public virtual void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                // A null scriptObj gives the zero address, which is stored like any other key.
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
        /// Assigning here adds no reference and creates no map.
        /// </summary>
        protected void SetScriptObj(CssObject* scriptObj)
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
        /// Suppressing finalization means the finalizer will not call Cleanup again.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
