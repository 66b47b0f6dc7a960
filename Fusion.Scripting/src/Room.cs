/*
 * Wraps a native CfnRoom pointer and drives the room behind it: saving, reading its name,
 * switching and configuring views, snapping settings and object selection. Every room member first
 * gets the native room through fScriptObj->getAuxNode(), so the wrapper must not be used after
 * Dispose clears that pointer. Members named for the current view read it through rmGetCurrentView
 * on each call rather than caching it. Room objects come back as RoomObj wrappers subscribed to
 * this room, which records them in its dependency dictionary, when it has one, until Cleanup
 * passes that dictionary to ScriptObject.Cleanup. The class also declares nested enums, of which
 * ELegendType is used by the legend members.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

// Fusion definitions

namespace Fusion.Scripting
{
    public partial class Room : ISubscribable, IDisposable
    {
        /////////////////////////////////////////
        // Data members
        /////////////////////////////////////////

        private unsafe CfnRoom* fScriptObj;
        /// <summary>
        /// Holds the RoomObj wrappers made by GetSelectedObjects and GetObjectByRef, keyed by
        /// object pointer, when this room came from the internal constructor.
        /// </summary>
        private Dictionary<IntPtr, IDisposable> fDependencies;
        private ISubscribable fSubscriber;

        /////////////////////////////////////////
        // Constructors + Destructors
        /////////////////////////////////////////

        protected unsafe Room(CfnRoom* scriptObj)
        {
            fScriptObj = scriptObj;
            // Handle constructors copying this object
            if (fScriptObj != null)
                Module1.AddReference((CssObject*)fScriptObj);
        }

        internal unsafe Room(ISubscribable subscriber, CfnRoom* scriptObj)
        {
            fScriptObj = scriptObj;
            fSubscriber = subscriber;
            // subscriber must be non-null; the parent records this room under its pointer.
            fSubscriber.Subscribe(this, (CssObject*)scriptObj);
            fDependencies = new Dictionary<IntPtr, IDisposable>();
        }

        ~Room()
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
            // Every room member dereferences fScriptObj, so none of them may be called after this.
            fScriptObj = null;
        }

        internal unsafe CfnRoom* GetScriptObj()
        {
            return fScriptObj;
        }

        /// <summary>
        /// Writes the room back to the file it was opened from; false when the engine fails.
        /// </summary>
        public unsafe bool SaveRoom()
        {
            // Only a zero return from rmSaveRoom gives true: 0 gives true, 1 gives false.
            return Module1.rmSaveRoom(fScriptObj->getAuxNode()) == 0;
        }

        public unsafe String Name
        {
            get
            {
                // The 260 here must equal the length passed next.
                sbyte* name = stackalloc sbyte[260];
                Module1.rmGetRoomName(fScriptObj->getAuxNode(), name, 260);
                // Copies up to the first null byte before the stack buffer is released.
                return Marshal.PtrToStringAnsi((IntPtr)name);
            }
        }

        public unsafe void ChangeToView(EViewType viewType)
        {
            Module1.rmSetCurrentView(fScriptObj->getAuxNode(), (int)viewType);
        }

        /// <summary>
        /// Name of the info block printed on the current view; empty when none is.
        /// </summary>
        public unsafe String InfoBlockNameEnabledOnCurrentView
        {
            get
            {
                // The room is fetched once and reused for both the view lookup and the name read.
                CrmRoom* room = fScriptObj->getAuxNode();
                sbyte* name = stackalloc sbyte[260];
                Module1.rmGetViewInfoBlockName(room, Module1.rmGetCurrentView(room), name, 260);
                return Marshal.PtrToStringAnsi((IntPtr)name);
            }
        }

        public unsafe void SetInfoBlockNameEnabledOnCurrentView(String infoBlockName)
        {
            CrmRoom* room = fScriptObj->getAuxNode();
            IntPtr chars = Marshal.StringToHGlobalAnsi(infoBlockName);
            // The current view is looked up at call time, and the ANSI copy is freed after the
            // native call has used it.
            Module1.rmSetViewInfoBlockName(room, Module1.rmGetCurrentView(room), (sbyte*)chars);
            Marshal.FreeHGlobal(chars);
        }

        public unsafe bool ColouredLinesEnabledOnCurrentView
        {
            get
            {
                CrmRoom* room = fScriptObj->getAuxNode();
                // Queries the ColouredLines flag of whichever view is current at this moment.
                return Module1.rmGetViewFlag(room, Module1.rmGetCurrentView(room), Module1.ermViewFlag.ColouredLines);
            }
        }

        public unsafe void SetColouredLinesEnabledOnCurrentView(bool enabled)
        {
            CrmRoom* room = fScriptObj->getAuxNode();
            Module1.rmSetViewFlag(room, Module1.rmGetCurrentView(room), Module1.ermViewFlag.ColouredLines, enabled);
        }

        public unsafe void GetSnappingSettings(ref bool gridSnap, ref bool wallSnap, ref bool itemSnap, ref bool itemOrientationSnap)
        {
            // fixed pins the four ref arguments for the duration of the call and passes their
            // addresses, so whatever rmGetSnapping stores lands in the caller's variables.
            fixed (bool* grid = &gridSnap, wall = &wallSnap, item = &itemSnap, orientation = &itemOrientationSnap)
                Module1.rmGetSnapping(fScriptObj->getAuxNode(), grid, wall, item, orientation);
        }

        public unsafe void SetSnappingSettings(bool gridSnap, bool wallSnap, bool itemSnap, bool itemOrientationSnap)
        {
            Module1.rmSetSnapping(fScriptObj->getAuxNode(), gridSnap, wallSnap, itemSnap, itemOrientationSnap);
        }

        public unsafe bool GetLegendEnabledOnView(EViewType viewType)
        {
            // Unlike the current-view members, these legend calls take the view explicitly.
            return Module1.rmGetViewFlag(fScriptObj->getAuxNode(), (int)viewType, Module1.ermViewFlag.Legend);
        }

        public unsafe void SetLegendEnabledOnView(EViewType viewType, bool enabled)
        {
            Module1.rmSetViewFlag(fScriptObj->getAuxNode(), (int)viewType, Module1.ermViewFlag.Legend, enabled);
        }

        public unsafe ELegendType GetLegendTypeOnView(EViewType viewType)
        {
            // The engine's int is cast without checking, so a value with no member, say 7, becomes
            // an unnamed ELegendType rather than an error.
            return (ELegendType)Module1.rmGetViewLegendType(fScriptObj->getAuxNode(), (int)viewType);
        }

        public unsafe void SetLegendTypeOnView(EViewType viewType, ELegendType legendType)
        {
            Module1.rmSetViewLegendType(fScriptObj->getAuxNode(), (int)viewType, (int)legendType);
        }

        /// <summary>
        /// Each object is wrapped subscribed to this room, so it goes when the room is closed.
        /// </summary>
        public unsafe IList<RoomObj> GetSelectedObjects()
        {
            // Fetched once; the object count is re-read on each loop test.
            CrmRoom* room = fScriptObj->getAuxNode();
            List<RoomObj> selected = new List<RoomObj>();
            // Example: with three objects where only index 1 is selected, the loop returns a list
            // of one RoomObj for that object.
            for (int index = 0; index < Module1.rmCountObjects(room); index++)
            {
                CfnRoomObj* obj = Module1.rmGetObject(room, index);
                if (Module1.rmIsObjectSelected(obj))
                    selected.Add(new RoomObj(this, obj));
            }
            // An empty list, not null, comes back when nothing is selected.
            return selected;
        }

        /// <summary>
        /// Null when the room holds no object with this reference number.
        /// </summary>
        public unsafe RoomObj GetObjectByRef(int reference)
        {
            CfnRoomObj* obj = Module1.rmFindObject(fScriptObj->getAuxNode(), reference);
            // A found object is wrapped with this room as its parent, like those from
            // GetSelectedObjects.
            return obj == null ? null : new RoomObj(this, obj);
        }

        public virtual unsafe void Subscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // Calling GetSelectedObjects twice wraps the same object pointers again; the check
                // keeps the first wrapper for each and stops Dictionary.Add from throwing.
                if (!fDependencies.ContainsKey(scriptObjPtr))
                    fDependencies.Add(scriptObjPtr, dependency);
            }
        }

        public virtual unsafe void Unsubscribe(IDisposable dependency, CssObject* scriptObj)
        {
            if (fDependencies != null)
            {
                IntPtr scriptObjPtr = (IntPtr)scriptObj;
                // The entry is found by pointer alone.
                if (fDependencies.ContainsKey(scriptObjPtr))
                    fDependencies.Remove(scriptObjPtr);
            }
        }

        ///////////////////////////////////////////////////////
        // Protected members
        ///////////////////////////////////////////////////////

        protected unsafe void SetScriptObj(CfnRoom* scriptObj)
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
            // Finalization is switched off once Cleanup has run.
            System.GC.SuppressFinalize(this);
        }

        ///////////////////////////////////////////////////////
        // Enums
        ///////////////////////////////////////////////////////

        public enum EAddressType : int {
            /// <summary>
            /// Members are listed out of numeric order; since each has an explicit value,
            /// reordering the lines does not change any number.
            /// </summary>
            Delivery = 2,
            Home = 1,
            Installation = 3,
            Invoice = 4,
            Other = 5
        }

        public enum EBlockInRoomType : int {
            /// <summary>
            /// NoBlockInRoom is the zero value, so default(EBlockInRoomType) equals it.
            /// </summary>
            NoBlockInRoom = 0,
            RetailAndTradeBlock = 2,
            RetailBlockOnly = 1,
            RetailNoTrade = 4,
            TradeBlockOnly = 3
        }

        public enum EBlockResult : int {
            /// <summary>
            /// The values run 1 to 7 with no gaps, but not in declaration order.
            /// </summary>
            Aborted = 2,
            Succeeded = 1,
            BlockInValid = 3,
            ExistingBlockKeptAndBlockEvalAborted = 7,
            ExistingBlockKeptAndBlockEvalSucceeded = 5,
            ExistingBlockRemovedAndBlockEvalAborted = 6,
            ExistingBlockRemovedAndBlockEvalSucceeded = 4
        }

        public enum EEmailType : int {
            /// <summary>
            /// Values start at 22, so default(EEmailType) is not any named member.
            /// </summary>
            Type1 = 22,
            Type2 = 23,
            Type3 = 24
        }

        public enum EExportImageFormatType : int {
            BMP = 5,
            JPEG = 6,
            PDF = 9,
            PNG = 8
        }

        public enum EGenDataType : int {
            /// <summary>
            /// Text is the zero value and therefore the default.
            /// </summary>
            Boolean = 3,
            Date = 2,
            Numeric = 1,
            Text = 0,
            TextList = 4
        }

        public enum EGeometryExportType : int {
            Axel = 7,
            Collada = 3,
            DXF2D = 2,
            DXF3D = 1,
            Obj = 4,
            Sketchup = 6,
            Stl = 5
        }

        public enum ELegendType : int {
            /// <summary>
            /// Invalid is -1 and UnitList is 0, so default(ELegendType) is UnitList, not Invalid;
            /// GetLegendTypeOnView and SetLegendTypeOnView carry these numbers to and from the
            /// engine as ints.
            /// </summary>
            InstallationList = 1,
            Invalid = -1,
            UnitList = 0
        }

        public enum EPhoneType : int {
            /// <summary>
            /// Numbers 1 to 21 are all used, in alphabetical rather than numeric order; no member
            /// is 0.
            /// </summary>
            Assistant = 1,
            Business = 2,
            Business2 = 3,
            BusinessFax = 4,
            Callback = 5,
            Car = 6,
            Company = 7,
            Delivery = 14,
            DeliveryFax = 15,
            Home = 8,
            Home2 = 9,
            HomeFax = 10,
            ISDN = 11,
            Installation = 16,
            InstallationFax = 17,
            Invoice = 18,
            InvoiceFax = 19,
            Mobile = 12,
            Other = 20,
            OtherFax = 21,
            Pager = 13
        }
    }
}
