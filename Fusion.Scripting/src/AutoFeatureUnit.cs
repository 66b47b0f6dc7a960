/*
 * Wraps one native object pointer in a managed, disposable class. The object can be copied from
 * another wrapper into new native memory, adopted with an added reference, or handed in by a
 * subscriber that then lists this wrapper as a dependent. Each wrapper keeps the ISubscribable it
 * registered with, and only the internal constructor gives it a map of its own dependents. Dispose
 * or the finalizer passes the pointer, subscriber and map to ScriptObject.Cleanup and then drops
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
    public unsafe partial class AutoFeatureUnit : ISubscribable, IDisposable
    {
        private CcgAutoFeatureUnit* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        public AutoFeatureUnit(AutoFeatureUnit autoFeatureUnit)
        {
            // A null block skips the copy, so the wrapper holds a null pointer that Cleanup later
            // ignores.
            void* memory = Module1.utBaseAllocPtr(192UL);
            CcgAutoFeatureUnit* scriptObj = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    scriptObj = Module1.CopyAutoFeatureUnit((CcgAutoFeatureUnit*)memory, autoFeatureUnit.fScriptObj);
                }
                constructed = true;
            }
            finally
            {
                // constructed is still false only if the copy call threw; the block is freed and
                // the exception keeps propagating.
                if (!constructed)
                {
                    Module1.FreeBase(memory);
                }
            }
            fScriptObj = scriptObj;
            fSubscriber = autoFeatureUnit;
            // Enters this wrapper in the source's dependents under the new pointer; the base
            // Subscribe records it only if the source has a map.
            autoFeatureUnit?.Subscribe(this, (CssObject*)fScriptObj);
        }
        protected AutoFeatureUnit(CcgAutoFeatureUnit* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        internal AutoFeatureUnit(ISubscribable subscriber, CcgAutoFeatureUnit* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~AutoFeatureUnit()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            // Nulling the pointer makes any later call skip ScriptObject.Cleanup.
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgAutoFeatureUnit* GetScriptObj()
        {
            return fScriptObj;
        }
        /// <summary>
        /// A second dependent for an address already present is ignored, and the first one stays.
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
        protected void SetScriptObj(CcgAutoFeatureUnit* scriptObj)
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
