// Stand-in for the engine's catalogue natives. A catalogue is a text file, one record a line; a line
// starting with '~' is a deleted record, which compacting drops (with blank lines). The open
// catalogues are kept by instance pointer; a file may be open for write once at a time. Like the
// engine, each call returns a short status code (zero for success) and throws nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fusion.Scripting
{
    internal partial class Module1
    {
        internal const short ECG_NOT_FOUND = 1;
        internal const short ECG_IN_USE = 2;
        internal const short ECG_READ_ONLY = 3;
        internal const short ECG_EXISTS = 4;
        internal const short ECG_NOT_OPEN = 5;

        private class CatalogueFile
        {
            public String Path;
            public bool Write;
        }

        private static readonly Dictionary<IntPtr, CatalogueFile> sOpenCatalogues = new Dictionary<IntPtr, CatalogueFile>();
        private static readonly Dictionary<IntPtr, IntPtr> sScriptCatalogues = new Dictionary<IntPtr, IntPtr>();

        private static unsafe short OpenInstance(String path, bool write, CcgInstance** instance)
        {
            lock (sOpenCatalogues)
            {
                if (write && sOpenCatalogues.Values.Any(open => open.Write && open.Path == path))
                    return ECG_IN_USE;
                *instance = (CcgInstance*)utBaseAllocPtr(16);
                sOpenCatalogues.Add((IntPtr)(*instance), new CatalogueFile { Path = path, Write = write });
            }
            return 0;
        }

        internal static unsafe short cgNewCat(CfuFileSpec* p0, CcgInstance** p1, ecgCatalogueType p2, int p3, CfuGUID* p4, NativeCopyable32* p5)
        {
            String path = FileSpecPath(p0);
            if (File.Exists(path))
                return ECG_EXISTS;
            File.WriteAllText(path, String.Empty);
            return OpenInstance(path, true, p1);
        }

        /// <summary>
        /// A child catalogue (p4) needs its base catalogue file (p8) to exist.
        /// </summary>
        internal static unsafe short cgOpenCat(CfuFileSpec* p0, CcgInstance** p1, ecgOpenModeFlag p2, ecgBaseOpenFlag p3, ecgChildOpenFlag p4, CcgInstance* p5, NativeCopyable32* p6, RectSpan* p7, CfuFileSpec* p8)
        {
            String path = FileSpecPath(p0);
            if (!File.Exists(path) || (p4 == ecgChildOpenFlag.Child && !File.Exists(FileSpecPath(p8))))
                return ECG_NOT_FOUND;
            return OpenInstance(path, p2 == ecgOpenModeFlag.Write, p1);
        }

        internal static unsafe short cgCloseCat(CcgInstance* p0, CutProgress* p1)
        {
            lock (sOpenCatalogues)
            {
                if (!sOpenCatalogues.Remove((IntPtr)p0))
                    return ECG_NOT_OPEN;
                // script catalogues on this instance now see it closed
                foreach (IntPtr scriptObj in sScriptCatalogues.Where(pair => pair.Value == (IntPtr)p0).Select(pair => pair.Key).ToList())
                    sScriptCatalogues[scriptObj] = IntPtr.Zero;
            }
            utBaseFreePtr(p0);
            return 0;
        }

        internal static unsafe short cgCompactCat(CcgInstance* p0, CutProgress* p1)
        {
            CatalogueFile open;
            lock (sOpenCatalogues)
            {
                if (!sOpenCatalogues.TryGetValue((IntPtr)p0, out open))
                    return ECG_NOT_OPEN;
            }
            if (!open.Write)
                return ECG_READ_ONLY;
            File.WriteAllLines(open.Path, File.ReadAllLines(open.Path).Where(line => line.Length > 0 && line[0] != '~').ToArray());
            return 0;
        }

        /// <summary>
        /// The script catalogue is born with its creator's reference and keeps its instance until
        /// that instance is closed. p2 (open for write) is already the instance's.
        /// </summary>
        internal static unsafe CcgSSCatalogue* ConstructSSCatalogue(CcgSSCatalogue* p0, CcgInstance* p1, bool p2)
        {
            lock (sOpenCatalogues)
                sScriptCatalogues[(IntPtr)p0] = (IntPtr)p1;
            return Construct(p0);
        }

        internal static unsafe CcgInstance* GetCatalogueInstance(CcgSSCatalogue* p0)
        {
            lock (sOpenCatalogues)
                return (CcgInstance*)sScriptCatalogues[(IntPtr)p0];
        }
    }
}
