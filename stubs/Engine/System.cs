// Stand-in for the engine's system natives that scripts reach: debug output and messages to the
// application are printed to standard output; the application folder is the host's own; a
// translation file is a text file of lines "<id>,<group>,<language>=<text>", kept by object pointer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Fusion.Scripting
{
    internal partial class Module1
    {
        private static readonly Dictionary<IntPtr, Dictionary<String, String>> sTranslations = new Dictionary<IntPtr, Dictionary<String, String>>();

        internal static unsafe void OutputDebugStringA(sbyte* p0)
        {
            Console.WriteLine(Marshal.PtrToStringAnsi((IntPtr)p0));
        }

        /// <summary>Posts a registered message with a value to the application's window of the given class.</summary>
        internal static unsafe void fuMessageApp(sbyte* p0, sbyte* p1, int p2)
        {
            Console.WriteLine("MessageApp " + Marshal.PtrToStringAnsi((IntPtr)p0) + " " + Marshal.PtrToStringAnsi((IntPtr)p1) + " " + p2);
        }

        internal static unsafe uint GetTempPathA(uint p0, sbyte* p1)
        {
            return (uint)CopyOut(Path.GetTempPath(), p1, (int)p0);
        }

        internal static unsafe uint utGetApplicationDirectory(sbyte* p0, uint p1)
        {
            String folder = AppDomain.CurrentDomain.BaseDirectory;
            if (!folder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                folder += Path.DirectorySeparatorChar;
            return (uint)CopyOut(folder, p0, (int)p1);
        }

        internal static unsafe short utLoadTranslationFile(CssTranslationFile* p0, sbyte* p1)
        {
            String file = Marshal.PtrToStringAnsi((IntPtr)p1);
            if (!File.Exists(file))
                return ERM_NOT_FOUND;
            Dictionary<String, String> strings = new Dictionary<String, String>();
            foreach (String line in File.ReadAllLines(file))
            {
                int at = line.IndexOf('=');
                if (at > 0)
                    strings[line.Substring(0, at)] = line.Substring(at + 1);
            }
            lock (sTranslations)
                sTranslations[(IntPtr)p0] = strings;
            return 0;
        }

        /// <summary>Copies the string with these numbers into the buffer (empty when there is none); returns its length.</summary>
        internal static unsafe int utGetTranslatedString(CssTranslationFile* p0, int p1, int p2, int p3, sbyte* p4, int p5)
        {
            String text;
            lock (sTranslations)
                if (!sTranslations.TryGetValue((IntPtr)p0, out Dictionary<String, String> strings) || !strings.TryGetValue(p1 + "," + p2 + "," + p3, out text))
                    text = "";
            return CopyOut(text, p4, p5);
        }
    }
}
