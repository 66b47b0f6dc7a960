/*
 * Wraps a native object pointer in a managed, disposable class that can also create the native
 * object. The public constructor allocates memory and constructs the object in place, and frees
 * the memory if construction throws. The protected constructor adopts a pointer with an added
 * reference. The internal constructor registers the wrapper with a subscriber and creates its
 * dependents map. Release goes through ScriptObject.Cleanup, and then the pointer is cleared.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class UnitDLTEntry : ISubscribable, IDisposable
    {
        private CcgSSUnitDLTEntryInfo* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        public UnitDLTEntry()
        {
            // The fixed size is passed as given; a null result skips construction and leaves the
            // pointer null.
            void* memory = Module1.utBaseAllocPtr(104UL);
            CcgSSUnitDLTEntryInfo* scriptObj = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    scriptObj = Module1.ConstructUnitDltEntryInfo((CcgSSUnitDLTEntryInfo*)memory);
                }
                // Set only after the construct call returns, so the finally block can tell a throw
                // from success.
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    Module1.FreeBase(memory);
                }
            }
            // No subscriber or map is set up, and no reference is added on this path.
            fScriptObj = scriptObj;
        }
        protected UnitDLTEntry(CcgSSUnitDLTEntryInfo* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal UnitDLTEntry(ISubscribable subscriber, CcgSSUnitDLTEntryInfo* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~UnitDLTEntry()
        {
            Dispose(false);
        }
        /// <summary>
        /// Repeated calls find a null pointer and do nothing.
        /// </summary>
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgSSUnitDLTEntryInfo* GetScriptObj()
        {
            return fScriptObj;
        }
        /// <summary>
        /// A duplicate address keeps the first dependent.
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
        /// <summary>
        /// Does not release the old pointer or register the new one.
        /// </summary>
        protected void SetScriptObj(CcgSSUnitDLTEntryInfo* scriptObj)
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
        /// Cleanup runs here, and finalization is then suppressed.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
