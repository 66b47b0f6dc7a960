/*
 * Wraps a native CssImage pointer in a disposable managed object that other wrappers can depend
 * on. It can be built three ways: the public constructor takes a new pointer from
 * CssImage.CreateInstance, the protected one adopts a given pointer through Module1.AddReference,
 * and the internal one subscribes to a parent ISubscribable and opens a dependency dictionary.
 * Only the internally built kind records dependents; on the others Subscribe and Unsubscribe
 * change nothing. Cleanup hands all state to ScriptObject.Cleanup once and clears the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Fusion definitions

namespace Fusion.Scripting
{
    public partial class Image : ISubscribable, IDisposable
    {
        /////////////////////////////////////////
        // Data members
        /////////////////////////////////////////

        private unsafe CssImage* fScriptObj;
        /// <summary>
        /// Per-pointer record of dependents; null unless the internal constructor ran.
        /// </summary>
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;

        /////////////////////////////////////////
        // Constructors + Destructors
        /////////////////////////////////////////

        public unsafe Image()
        {
            // Handle default constructor (ie, not created within Fusion)
            fScriptObj = CssImage.CreateInstance();
        }

        protected unsafe Image(CssImage* scriptObj)
        {
            fScriptObj = scriptObj;
            // Handle constructors copying this object
            if (fScriptObj != null)
                Module1.AddReference((CssObject*)fScriptObj);
        }

        internal unsafe Image(ISubscribable subscriber, CssImage* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            // subscriber must be non-null; the parent files this wrapper under scriptObj.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }

        ~Image()
        {
            // Reached only when Dispose did not run first, since Dispose suppresses finalization.
            Cleanup();
        }

        ///////////////////////////////////////////////////////
        // Functions
        ///////////////////////////////////////////////////////

        private unsafe void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CssImage* GetScriptObj()
        {
            return fScriptObj;
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // Guards Dictionary.Add, which throws on a key already present; a second wrapper
                // for the same pointer is not stored.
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

        protected unsafe void SetScriptObj(CssImage* scriptObj)
        {
            // No AddReference here and no Cleanup for the previous pointer.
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
            // Releases through Cleanup; repeated calls find the pointer already null.
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }
    }
}
