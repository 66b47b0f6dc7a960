/*
 * Manages the lifetime of one native object pointer through a managed, disposable wrapper and
 * tracks wrappers that depend on it. A pointer adopted directly gets an added native reference. A
 * pointer handed over by a subscriber instead makes this wrapper a registered dependent with its
 * own map. Dispose and the finalizer both lead to ScriptObject.Cleanup, after which the pointer is
 * null.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Fusion.Scripting
{
    public unsafe partial class Shader : ISubscribable, IDisposable
    {
        private CcgShader* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;
        protected Shader(CcgShader* scriptObj)
        {
            fScriptObj = scriptObj;
            if (fScriptObj != null)
            {
                Module1.AddReference((CssObject*)fScriptObj);
            }
        }
        /// <summary>
        /// Unlike the protected constructor, this adds no native reference and creates the
        /// dependents map.
        /// </summary>
        internal Shader(ISubscribable subscriber, CcgShader* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }
        ~Shader()
        {
            Dispose(false);
        }
        private void Cleanup()
        {
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        /// <summary>
        /// Null after Cleanup, or if a null pointer was adopted.
        /// </summary>
        internal CcgShader* GetScriptObj()
        {
            return fScriptObj;
        }
        /// <summary>
        /// Needs the map from the internal constructor; otherwise the call is ignored.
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
        /// <summary>
        /// Missing addresses are ignored, so unsubscribing twice is allowed.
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
        protected void SetScriptObj(CcgShader* scriptObj)
        {
            fScriptObj = scriptObj;
        }
        /// <summary>
        /// The bool crosses as a one-byte value, and either branch ends in Cleanup.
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
