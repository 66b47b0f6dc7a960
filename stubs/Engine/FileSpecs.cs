// Stand-in for the engine's file specs: a spec is a block that names a full path, kept by pointer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Fusion.Scripting
{
    internal partial class Module1
    {
        private static readonly Dictionary<IntPtr, String> sFileSpecs = new Dictionary<IntPtr, String>();

        internal static unsafe CfuFileSpec* ConstructFileSpec(CfuFileSpec* p0, NativeString* p1)
        {
            lock (sFileSpecs)
                sFileSpecs[(IntPtr)p0] = Path.GetFullPath(Marshal.PtrToStringAnsi((IntPtr)p1->fChars));
            return p0;
        }

        internal static unsafe void DestroyFileSpec(CfuFileSpec* p0)
        {
            lock (sFileSpecs)
                sFileSpecs.Remove((IntPtr)p0);
            utBaseFreePtr(p0);
        }

        private static unsafe String FileSpecPath(CfuFileSpec* spec)
        {
            lock (sFileSpecs)
                return sFileSpecs[(IntPtr)spec];
        }
    }
}
