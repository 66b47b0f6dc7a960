/*
 * Wraps a native CacScriptAutoFeatures pointer in a disposable object that can also act as parent
 * to other wrappers. The internal constructor registers the new wrapper with its parent under the
 * native pointer and creates a dictionary where the wrapper's own dependents join through
 * Subscribe and leave through Unsubscribe. Dispose or the finalizer runs Cleanup, which hands the
 * pointer, parent and dictionary to ScriptObject.Cleanup and then clears the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Fusion definitions

namespace Fusion.Scripting
{
    public partial class AutoFeatures : ISubscribable, IDisposable
    {
        /////////////////////////////////////////
        // Data members
        /////////////////////////////////////////

        private unsafe CacScriptAutoFeatures* fScriptObj;
        /// <summary>
        /// Dependents keyed by their native pointer; only the internal constructor creates it, so
        /// on other instances it stays null and Subscribe and Unsubscribe do nothing.
        /// </summary>
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;

        /////////////////////////////////////////
        // Constructors + Destructors
        /////////////////////////////////////////

        protected unsafe AutoFeatures(CacScriptAutoFeatures* scriptObj)
        {
            // A null pointer skips AddReference, and Cleanup later skips it too.
            fScriptObj = scriptObj;
            // Handle constructors copying this object
            if (fScriptObj != null)
                Module1.AddReference((CssObject*)fScriptObj);
        }

        internal unsafe AutoFeatures(ISubscribable subscriber, CacScriptAutoFeatures* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            // subscriber must not be null, or this call throws before fDependencies is created.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }

        ~AutoFeatures()
        {
            Cleanup();
        }

        ///////////////////////////////////////////////////////
        // Functions
        ///////////////////////////////////////////////////////

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            // Clearing the pointer makes any later call, such as the finalizer after Dispose, skip
            // ScriptObject.Cleanup.
            fScriptObj = null;
        }

        internal unsafe CacScriptAutoFeatures* GetScriptObj()
        {
            return fScriptObj;
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // Dictionary.Add throws on a repeated key, so this check keeps the first entry:
                // subscribing A and then B for the same pointer leaves A recorded.
                if (!fDependencies.ContainsKey(scriptObjPtr))
                    fDependencies.Add(scriptObjPtr, dependency);
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                if (fDependencies.ContainsKey(scriptObjPtr))
                    fDependencies.Remove(scriptObjPtr);
            }
        }

        ///////////////////////////////////////////////////////
        // Protected members
        ///////////////////////////////////////////////////////

        protected unsafe void SetScriptObj(CacScriptAutoFeatures* scriptObj)
        {
            fScriptObj = scriptObj;
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
        {
            if (isDisposing)
            {
                // Deterministically release resources
                Cleanup();
            }
            else
            {
                // Release native resources
                Cleanup();
                GC.SuppressFinalize(this);
            }
        }

        ///////////////////////////////////////////////////////
        // IDisposable members
        ///////////////////////////////////////////////////////

        public void Dispose()
        {
            Dispose(true);
            // Once Cleanup has run, finalization is suppressed so the finalizer is not queued for
            // this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
