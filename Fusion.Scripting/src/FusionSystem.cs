/*
 * Wraps a native CssSystem pointer and exposes a few process-level services: debug output, a
 * message to another application's window, and two folder paths. Strings go to native code as
 * temporary ANSI copies in unmanaged memory that are freed after each call, and folder paths come
 * back through fixed-size stack buffers read up to their first null byte. Lifetime follows the
 * shared wrapper pattern: the public constructor gets its pointer from CssSystem.CreateInstance,
 * the internal one subscribes to a parent, and Cleanup passes everything to ScriptObject.Cleanup
 * once before clearing the pointer.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Fusion definitions

namespace Fusion.Scripting
{
    public partial class FusionSystem : ISubscribable, IDisposable
    {
        /////////////////////////////////////////
        // Data members
        /////////////////////////////////////////

        private unsafe CssSystem* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        /// <summary>
        /// Null when the object was not built by the internal constructor.
        /// </summary>
        private ISubscribable fSubscriber;

        /////////////////////////////////////////
        // Constructors + Destructors
        /////////////////////////////////////////

        public unsafe FusionSystem()
        {
            // Handle default constructor (ie, not created within Fusion)
            fScriptObj = CssSystem.CreateInstance();
        }

        protected unsafe FusionSystem(CssSystem* scriptObj)
        {
            // A null pointer bypasses AddReference and leaves Cleanup nothing to do.
            fScriptObj = scriptObj;
            // Handle constructors copying this object
            if (fScriptObj != null)
                Module1.AddReference((CssObject*)fScriptObj);
        }

        internal unsafe FusionSystem(ISubscribable subscriber, CssSystem* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }

        ~FusionSystem()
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
            fScriptObj = null;
        }

        internal unsafe CssSystem* GetScriptObj()
        {
            return fScriptObj;
        }

        public unsafe void OutputDebugStringA(String text)
        {
            // The ANSI copy lives in unmanaged memory and must be freed after the native call has
            // read it, as the next two lines do.
            IntPtr chars = Marshal.StringToHGlobalAnsi(text);
            Module1.OutputDebugStringA((sbyte*)chars);
            Marshal.FreeHGlobal(chars);
        }

        /// <summary>
        /// Sends the application's window of this class the registered message with the value.
        /// </summary>
        public unsafe void MessageApp(String windowClass, String message, int value)
        {
            IntPtr classChars = Marshal.StringToHGlobalAnsi(windowClass);
            IntPtr messageChars = Marshal.StringToHGlobalAnsi(message);
            // Both buffers are passed together and freed only after the call returns, since the
            // native side reads them during the call.
            Module1.fuMessageApp((sbyte*)classChars, (sbyte*)messageChars, value);
            Marshal.FreeHGlobal(messageChars);
            Marshal.FreeHGlobal(classChars);
        }

        public unsafe String UserAppTempFolder
        {
            get
            {
                // The length passed on the next line must equal this allocation size; the stack
                // buffer is released when the getter returns.
                sbyte* folder = stackalloc sbyte[261];
                Module1.GetTempPathA(261, folder);
                // PtrToStringAnsi copies up to the first null byte into a managed string before
                // the stack buffer goes away.
                return Marshal.PtrToStringAnsi((IntPtr)folder);
            }
        }

        /// <summary>
        /// The application's folder, ending with a separator.
        /// </summary>
        public unsafe String ApplicationFolder
        {
            get
            {
                sbyte* folder = stackalloc sbyte[261];
                // Here the buffer comes first and the length second, the reverse of the
                // temp-folder call above.
                Module1.utGetApplicationDirectory(folder, 261);
                return Marshal.PtrToStringAnsi((IntPtr)folder);
            }
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // Keeps the first wrapper recorded for a pointer; Dictionary.Add would throw on
                // the repeat.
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

        protected unsafe void SetScriptObj(CssSystem* scriptObj)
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
            // Cleanup has already run, so this object is taken off the finalization queue.
            System.GC.SuppressFinalize(this);
        }
    }
}
