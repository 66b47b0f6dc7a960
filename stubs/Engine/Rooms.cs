// Stand-in for the engine's documents and rooms. A room is a text file, one setting a line:
//   CurrentView=0
//   View=<view>,<coloured lines>,<legend enabled>,<legend type>,<info block name>
//   Snapping=<grid>,<wall>,<item>,<item orientation>
//   Object=<reference number>,<selected>
// (views and legend types by number, flags True/False). LoadDocument reads it into a document,
// whose room (its aux node) holds the state and each object as a block kept by pointer;
// rmSaveRoom writes it back and rmCloseRoom frees it all. Status codes as the engine: zero is success.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Fusion.Scripting
{
    internal partial class Module1
    {
        internal const short ERM_NOT_FOUND = 1;
        internal const short ERM_BAD_FILE = 2;
        internal const short ERM_NOT_OPEN = 3;

        internal enum ermViewFlag { ColouredLines, Legend }

        private class RoomView
        {
            public bool ColouredLines, Legend;
            public int LegendType;
            public String InfoBlockName = "";
        }

        private class RoomObject
        {
            public int Ref;
            public bool Selected;
        }

        private class RoomState
        {
            public IntPtr Document, Room, ScriptRoom;
            public String Path;
            public int CurrentView;
            public SortedDictionary<int, RoomView> Views = new SortedDictionary<int, RoomView>();
            public bool[] Snapping = new bool[4];
            public List<IntPtr> Objects = new List<IntPtr>();
        }

        private static readonly Dictionary<IntPtr, RoomState> sDocuments = new Dictionary<IntPtr, RoomState>();
        private static readonly Dictionary<IntPtr, RoomState> sRooms = new Dictionary<IntPtr, RoomState>();
        private static readonly Dictionary<IntPtr, RoomObject> sRoomObjects = new Dictionary<IntPtr, RoomObject>();

        /// <summary>Whether a room loaded from this file is open (not yet closed by rmCloseRoom).</summary>
        internal static bool IsRoomOpen(String path)
        {
            lock (sRooms)
                return sRooms.Values.Any(state => state.Path == Path.GetFullPath(path));
        }

        internal static unsafe CfnDocument* CreateDocument(CfuFeedback* p0, bool p1, bool p2, CfnDocument.eRegisterStatus p3, bool p4)
        {
            RoomState state = new RoomState { Document = (IntPtr)utBaseAllocPtr(16), Room = (IntPtr)utBaseAllocPtr(16) };
            lock (sRooms)
            {
                sDocuments.Add(state.Document, state);
                sRooms.Add(state.Room, state);
            }
            return (CfnDocument*)state.Document;
        }

        internal static unsafe short LoadDocument(CfnDocument* p0, CfuFileSpec* p1, VertexBuffer* p2)
        {
            RoomState state = DocumentOf(p0);
            state.Path = FileSpecPath(p1);
            if (!File.Exists(state.Path))
                return ERM_NOT_FOUND;
            try
            {
                foreach (String line in File.ReadAllLines(state.Path))
                {
                    int at = line.IndexOf('=');
                    if (at < 0)
                        continue;
                    String[] values = line.Substring(at + 1).Split(new[] { ',' }, 5);
                    switch (line.Substring(0, at))
                    {
                        case "CurrentView":
                            state.CurrentView = int.Parse(values[0]);
                            break;
                        case "View":
                            state.Views[int.Parse(values[0])] = new RoomView { ColouredLines = bool.Parse(values[1]), Legend = bool.Parse(values[2]),
                                                                               LegendType = int.Parse(values[3]), InfoBlockName = values[4] };
                            break;
                        case "Snapping":
                            state.Snapping = values.Select(bool.Parse).ToArray();
                            break;
                        case "Object":
                            IntPtr obj = (IntPtr)utBaseAllocPtr(16);
                            lock (sRoomObjects)
                                sRoomObjects.Add(obj, new RoomObject { Ref = int.Parse(values[0]), Selected = bool.Parse(values[1]) });
                            state.Objects.Add(obj);
                            break;
                    }
                }
            }
            catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is IOException)
            {
                return ERM_BAD_FILE;
            }
            return 0;
        }

        internal static unsafe CfnRoom* ConstructRoom(CfnRoom* p0, CfnDocument* p1, bool p2)
        {
            RoomState state = DocumentOf(p1);
            state.ScriptRoom = (IntPtr)p0;
            lock (sRooms)
                sRooms.Add((IntPtr)p0, state);
            return Construct(p0);
        }

        internal static unsafe CfnDocument* GetRoomDocument(CfnRoom* p0)
        {
            lock (sRooms)
                return (CfnDocument*)sRooms[(IntPtr)p0].Document;
        }

        internal static unsafe CrmRoom* GetDocumentRoom(CfnDocument* p0)
        {
            return (CrmRoom*)DocumentOf(p0).Room;
        }

        private static unsafe RoomState DocumentOf(CfnDocument* document)
        {
            lock (sRooms)
                return sDocuments[(IntPtr)document];
        }

        private static unsafe RoomState RoomOf(CrmRoom* room)
        {
            lock (sRooms)
                return sRooms[(IntPtr)room];
        }

        private static RoomView ViewOf(RoomState state, int view)
        {
            if (!state.Views.ContainsKey(view))
                state.Views[view] = new RoomView();
            return state.Views[view];
        }

        /// <summary>Closes the room and its document; the room's script object loses the reference it was made with.</summary>
        internal static unsafe short rmCloseRoom(CrmRoom* p0)
        {
            RoomState state;
            lock (sRooms)
            {
                if (!sRooms.TryGetValue((IntPtr)p0, out state) || state.Room != (IntPtr)p0)
                    return ERM_NOT_OPEN;
                sRooms.Remove((IntPtr)p0);
                sRooms.Remove(state.ScriptRoom);
                sDocuments.Remove(state.Document);
            }
            foreach (IntPtr obj in state.Objects)
            {
                lock (sRoomObjects)
                    sRoomObjects.Remove(obj);
                utBaseFreePtr((void*)obj);
            }
            utBaseFreePtr((void*)state.Room);
            utBaseFreePtr((void*)state.Document);
            if (state.ScriptRoom != IntPtr.Zero)
                ReleaseScriptObject((CssObject*)state.ScriptRoom);
            return 0;
        }

        internal static unsafe short rmSaveRoom(CrmRoom* p0)
        {
            RoomState state = RoomOf(p0);
            List<String> lines = new List<String> { "CurrentView=" + state.CurrentView };
            foreach (KeyValuePair<int, RoomView> view in state.Views)
                lines.Add(String.Join(",", "View=" + view.Key, view.Value.ColouredLines, view.Value.Legend, view.Value.LegendType, view.Value.InfoBlockName));
            lines.Add("Snapping=" + String.Join(",", state.Snapping));
            foreach (IntPtr obj in state.Objects)
                lines.Add("Object=" + sRoomObjects[obj].Ref + "," + sRoomObjects[obj].Selected);
            try
            {
                File.WriteAllLines(state.Path, lines);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException)
            {
                return ERM_BAD_FILE;
            }
            return 0;
        }

        internal static unsafe int rmGetRoomName(CrmRoom* p0, sbyte* p1, int p2)
        {
            return CopyOut(Path.GetFileNameWithoutExtension(RoomOf(p0).Path), p1, p2);
        }

        internal static unsafe int rmGetCurrentView(CrmRoom* p0)
        {
            return RoomOf(p0).CurrentView;
        }

        internal static unsafe void rmSetCurrentView(CrmRoom* p0, int p1)
        {
            RoomOf(p0).CurrentView = p1;
        }

        internal static unsafe int rmGetViewInfoBlockName(CrmRoom* p0, int p1, sbyte* p2, int p3)
        {
            return CopyOut(ViewOf(RoomOf(p0), p1).InfoBlockName, p2, p3);
        }

        internal static unsafe void rmSetViewInfoBlockName(CrmRoom* p0, int p1, sbyte* p2)
        {
            ViewOf(RoomOf(p0), p1).InfoBlockName = Marshal.PtrToStringAnsi((IntPtr)p2);
        }

        internal static unsafe bool rmGetViewFlag(CrmRoom* p0, int p1, ermViewFlag p2)
        {
            RoomView view = ViewOf(RoomOf(p0), p1);
            return p2 == ermViewFlag.Legend ? view.Legend : view.ColouredLines;
        }

        internal static unsafe void rmSetViewFlag(CrmRoom* p0, int p1, ermViewFlag p2, bool p3)
        {
            RoomView view = ViewOf(RoomOf(p0), p1);
            if (p2 == ermViewFlag.Legend)
                view.Legend = p3;
            else
                view.ColouredLines = p3;
        }

        internal static unsafe int rmGetViewLegendType(CrmRoom* p0, int p1)
        {
            return ViewOf(RoomOf(p0), p1).LegendType;
        }

        internal static unsafe void rmSetViewLegendType(CrmRoom* p0, int p1, int p2)
        {
            ViewOf(RoomOf(p0), p1).LegendType = p2;
        }

        internal static unsafe void rmGetSnapping(CrmRoom* p0, bool* p1, bool* p2, bool* p3, bool* p4)
        {
            bool[] snapping = RoomOf(p0).Snapping;
            *p1 = snapping[0]; *p2 = snapping[1]; *p3 = snapping[2]; *p4 = snapping[3];
        }

        internal static unsafe void rmSetSnapping(CrmRoom* p0, bool p1, bool p2, bool p3, bool p4)
        {
            RoomOf(p0).Snapping = new[] { p1, p2, p3, p4 };
        }

        internal static unsafe int rmCountObjects(CrmRoom* p0)
        {
            return RoomOf(p0).Objects.Count;
        }

        internal static unsafe CfnRoomObj* rmGetObject(CrmRoom* p0, int p1)
        {
            return (CfnRoomObj*)RoomOf(p0).Objects[p1];
        }

        /// <summary>The object with this reference number, or null.</summary>
        internal static unsafe CfnRoomObj* rmFindObject(CrmRoom* p0, int p1)
        {
            lock (sRoomObjects)
                return (CfnRoomObj*)RoomOf(p0).Objects.FirstOrDefault(obj => sRoomObjects[obj].Ref == p1);
        }

        internal static unsafe bool rmIsObjectSelected(CfnRoomObj* p0)
        {
            lock (sRoomObjects)
                return sRoomObjects[(IntPtr)p0].Selected;
        }

        internal static unsafe void rmSetObjectSelected(CfnRoomObj* p0, bool p1)
        {
            lock (sRoomObjects)
                sRoomObjects[(IntPtr)p0].Selected = p1;
        }

        /// <summary>Copies a string into a caller's buffer of the given size, as the engine's getters do; returns its length.</summary>
        private static unsafe int CopyOut(String text, sbyte* buffer, int size)
        {
            byte[] chars = System.Text.Encoding.Default.GetBytes(text);
            int length = Math.Min(chars.Length, size - 1);
            Marshal.Copy(chars, 0, (IntPtr)buffer, length);
            buffer[length] = 0;
            return length;
        }
    }
}
