// Stand-in for the native engine (a CAD system, not rebuilt here): the bodies of the natives that
// the jobs reach, in the same partial class Module1 that declares the rest as extern. Native blocks
// come from the process heap and are tracked until freed; a script object keeps its reference count
// in its CssObject header and is freed when the count reaches zero.
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[assembly: InternalsVisibleTo("ScriptHost")]
[assembly: InternalsVisibleTo("Program.Tests")]

namespace Fusion.Scripting
{
    internal partial class Module1
    {
        /// <summary>
        /// Every block handed out by utBaseAllocPtr and not yet freed, with its size.
        /// </summary>
        private static readonly Dictionary<IntPtr, ulong> sLiveBlocks = new Dictionary<IntPtr, ulong>();

        internal static int LiveBlockCount
        {
            get { lock (sLiveBlocks) return sLiveBlocks.Count; }
        }

        internal static unsafe void* utBaseAllocPtr(ulong size)
        {
            byte* block = (byte*)Marshal.AllocHGlobal((IntPtr)(long)size);
            for (ulong i = 0; i < size; i++)
                block[i] = 0;
            lock (sLiveBlocks)
                sLiveBlocks.Add((IntPtr)block, size);
            return block;
        }

        internal static unsafe void utBaseFreePtr(void* block)
        {
            lock (sLiveBlocks)
            {
                if (!sLiveBlocks.Remove((IntPtr)block))
                    throw new InvalidOperationException("Block was not allocated or is already freed");
            }
            Marshal.FreeHGlobal((IntPtr)block);
        }

        /// <summary>
        /// Runs the deleter on a block whose construction did not complete.
        /// </summary>
        internal static unsafe void ___CxxCallUnwindDelDtor(delegate*<void*, void> deleter, void* block)
        {
            deleter(block);
        }

        internal static unsafe void AddReference(CssObject* scriptObj)
        {
            System.Threading.Interlocked.Increment(ref scriptObj->fRefCount);
        }

        internal static unsafe void ReleaseScriptObject(CssObject* scriptObj)
        {
            if (System.Threading.Interlocked.Decrement(ref scriptObj->fRefCount) == 0)
                DestroyScriptObject(scriptObj);
        }

        internal static unsafe void DestroyScriptObject(CssObject* scriptObj)
        {
            lock (sTranslations)
                sTranslations.Remove((IntPtr)scriptObj);
            utBaseFreePtr(scriptObj);
        }

        internal static unsafe void utSetUserFoldersMode(eutUserFoldersMode* mode)
        {
            sUserFoldersMode = *mode;
        }

        internal static eutUserFoldersMode sUserFoldersMode;

        /// <summary>
        /// A script object is born with the one reference that its creator holds.
        /// </summary>
        internal static unsafe T* Construct<T>(T* scriptObj) where T : unmanaged
        {
            ((CssObject*)scriptObj)->fRefCount = 1;
            return scriptObj;
        }

        internal static unsafe CssSystem* ConstructSystem(CssSystem* p0) { return Construct(p0); }
        internal static unsafe CssImage* ConstructImage(CssImage* p0) { return Construct(p0); }
        internal static unsafe CssImageConversion* ConstructImageConversion(CssImageConversion* p0) { return Construct(p0); }
        internal static unsafe CssPrefList* ConstructPrefList(CssPrefList* p0) { return Construct(p0); }
        internal static unsafe CssTranslationFile* ConstructTranslationFile(CssTranslationFile* p0) { return Construct(p0); }
        internal static unsafe CssAttachmentsObj* ConstructAttachmentsObject(CssAttachmentsObj* p0) { return Construct(p0); }
        internal static unsafe CssGenDataBlock* ConstructGenDataBlock(CssGenDataBlock* p0) { return Construct(p0); }
        internal static unsafe CcgAutoplanTheme* ConstructAutoplanTheme(CcgAutoplanTheme* p0) { return Construct(p0); }
        internal static unsafe CcgBlockClearingSystem* ConstructBlockClearingSystem(CcgBlockClearingSystem* p0) { return Construct(p0); }
        internal static unsafe CcgBlockPreRequisites* ConstructBlockPreRequisites(CcgBlockPreRequisites* p0) { return Construct(p0); }
        internal static unsafe CffSSClashInfo* ConstructClashInfo(CffSSClashInfo* p0) { return Construct(p0); }
        internal static unsafe CcgSSDLTColourList* ConstructDltColourList(CcgSSDLTColourList* p0) { return Construct(p0); }
        internal static unsafe CcgSSPanormaicImage* ConstructPanoramicImage(CcgSSPanormaicImage* p0) { return Construct(p0); }
        internal static unsafe CcgFMFPointsFactor* ConstructPointsFactor(CcgFMFPointsFactor* p0) { return Construct(p0); }
        internal static unsafe CcgFMFPointsFactor* ConstructPointsFactor(CcgFMFPointsFactor* p0, CcgFMFPointsFactor* p1) { return Construct(p0); }
        internal static unsafe CcgFMFTradeRetailFactor* ConstructTradeRetailFactor(CcgFMFTradeRetailFactor* p0) { return Construct(p0); }
        internal static unsafe CcgFMFTradeRetailFactor* ConstructTradeRetailFactor(CcgFMFTradeRetailFactor* p0, CcgFMFTradeRetailFactor* p1) { return Construct(p0); }
        internal static unsafe CffSSResourceProfileManager* ConstructResourceProfileManager(CffSSResourceProfileManager* p0) { return Construct(p0); }
        internal static unsafe CffScriptedObjDims* ConstructScriptedObjDims(CffScriptedObjDims* p0) { return Construct(p0); }
        internal static unsafe CcgSSUnitDLTEntryInfo* ConstructUnitDltEntryInfo(CcgSSUnitDLTEntryInfo* p0) { return Construct(p0); }
        internal static unsafe CcgUnitParameter* ConstructUnitParameter(CcgUnitParameter* p0) { return Construct(p0); }
        internal static unsafe CcgUnitParameterMap* ConstructUnitParameterMap(CcgUnitParameterMap* p0) { return Construct(p0); }
        internal static unsafe CcgAutoFeatureUnit* CopyAutoFeatureUnit(CcgAutoFeatureUnit* p0, CcgAutoFeatureUnit* p1) { return Construct(p0); }
    }
}
