/*
 * Wraps a native CssTranslationFile pointer to load a translation file and read strings from it by
 * number. Both LoadTranslations and GetString pass the wrapped pointer straight to native calls,
 * so neither should be used after Dispose has cleared it. File names cross as temporary ANSI
 * copies freed after the call, and strings come back through a 1024-byte stack buffer. Lifetime
 * handling follows the shared wrapper pattern of parent subscription, a dependency dictionary and
 * a one-time Cleanup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Fusion definitions

namespace Fusion.Scripting
{
    public partial class ResourceStrings : ISubscribable, IDisposable
    {
        /////////////////////////////////////////
        // Data members
        /////////////////////////////////////////

        private unsafe CssTranslationFile* fScriptObj;
        private Dictionary<IntPtr, IDisposable> fDependencies;
        /// <summary>
        /// Parent subscription; null for objects not made by the internal constructor.
        /// </summary>
        private ISubscribable fSubscriber;

        /////////////////////////////////////////
        // Constructors + Destructors
        /////////////////////////////////////////

        public unsafe ResourceStrings()
        {
            // Handle default constructor (ie, not created within Fusion)
            fScriptObj = CssTranslationFile.CreateInstance();
        }

        protected unsafe ResourceStrings(CssTranslationFile* scriptObj)
        {
            fScriptObj = scriptObj;
            // Handle constructors copying this object
            if (fScriptObj != null)
                Module1.AddReference((CssObject*)fScriptObj);
        }

        internal unsafe ResourceStrings(ISubscribable subscriber, CssTranslationFile* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            // Files this wrapper in the parent under its pointer; subscriber must be non-null.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }

        ~ResourceStrings()
        {
            Cleanup();
        }

        ///////////////////////////////////////////////////////
        // Functions
        ///////////////////////////////////////////////////////

        private unsafe void Cleanup()
        {
            // A null pointer means Cleanup already ran or none was set; either way nothing is
            // handed on.
            if (fScriptObj != null)
                ScriptObject.Cleanup(this, (CssObject*)fScriptObj, fSubscriber, fDependencies);
            fScriptObj = null;
        }

        internal unsafe CssTranslationFile* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// False when the translation file cannot be read.
        /// </summary>
        public unsafe bool LoadTranslations(String fileName)
        {
            // The ANSI copy must outlive the native call, so it is freed only after
            // utLoadTranslationFile returns.
            IntPtr chars = Marshal.StringToHGlobalAnsi(fileName);
            short err = Module1.utLoadTranslationFile(fScriptObj, (sbyte*)chars);
            Marshal.FreeHGlobal(chars);
            // Only a zero code counts as success: 0 gives true, and any other value, say 3, gives
            // false.
            return err == 0;
        }

        /// <summary>
        /// Empty when the loaded translations hold no string with these numbers.
        /// </summary>
        public unsafe String GetString(int id, int group, int language)
        {
            // The 1024 here and the length on the next line must stay equal.
            sbyte* text = stackalloc sbyte[1024];
            Module1.utGetTranslatedString(fScriptObj, id, group, language, text, 1024);
            // Reads up to the first null byte and copies into a managed string before the stack
            // buffer is released.
            return Marshal.PtrToStringAnsi((IntPtr)text);
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // A pointer already present keeps its first dependency; Dictionary.Add would throw
                // otherwise.
                if (!fDependencies.ContainsKey(scriptObjPtr))
                    fDependencies.Add(scriptObjPtr, dependency);
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // Missing pointers leave the dictionary unchanged.
                if (fDependencies.ContainsKey(scriptObjPtr))
                    fDependencies.Remove(scriptObjPtr);
            }
        }

        ///////////////////////////////////////////////////////
        // Protected members
        ///////////////////////////////////////////////////////

        protected unsafe void SetScriptObj(CssTranslationFile* scriptObj)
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
            // Cleanup has run, so finalization is switched off for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
