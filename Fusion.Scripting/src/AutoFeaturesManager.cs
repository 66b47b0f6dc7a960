/*
 * Wraps a native object pointer in a managed, disposable class and defines a numbered list of
 * feature kinds. A wrapper either adopts the pointer and adds a native reference, or is created
 * for a subscriber, which records it as a dependent keyed by the pointer. Only the
 * subscriber-based constructor creates the map in which this wrapper tracks its own dependents.
 * Cleanup runs through ScriptObject.Cleanup and then drops the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class AutoFeaturesManager : ISubscribable, IDisposable
    {
        private CcgSSAutoFeaturesManager* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        /// <summary>
        /// Members carry explicit consecutive values from 0 to 8, so reordering the list does not
        /// change any member's number.
        /// </summary>
        public enum EAutoFeatureType
        {
            Plinth = 0,
            Cornice = 1,
            Pelmet = 2,
            SidePanel = 3,
            Worktop = 4,
            FlyOverShelf = 5,
            AddOnTable = 6,
            MidiWorktop = 7,
            CeilingFiller = 8,
        }
        protected AutoFeaturesManager(CcgSSAutoFeaturesManager* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        /// <summary>
        /// subscriber is dereferenced, so it must not be null; no native reference is added here,
        /// unlike the protected constructor.
        /// </summary>
        internal AutoFeaturesManager(ISubscribable subscriber, CcgSSAutoFeaturesManager* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~AutoFeaturesManager()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal CcgSSAutoFeaturesManager* GetScriptObj()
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
        /// Removal matches on the native address only, and an absent address is left alone.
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
        protected void SetScriptObj(CcgSSAutoFeaturesManager* scriptObj)
        {
            fScriptObj = scriptObj;
        }
        /// <summary>
        /// The bool is marshaled as one byte, and both branches end in Cleanup.
        /// </summary>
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
