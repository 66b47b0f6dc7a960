/*
 * Tests that RoomManager opens room files, closes them one at a time or all together on Dispose,
 * and reports a missing file. RoomFile is shared with InsightTests to write small room files whose
 * "Object=id,flag" lines carry each object's selection.
 */
using System.IO;
using Fusion.Scripting;
using Xunit;

namespace Program.Tests
{
    public class RoomManagerTests
    {
        /// <summary>
        /// The file is named after the room in the temp folder and is overwritten on each call, so
        /// tests must use distinct names.
        /// </summary>
        internal static string RoomFile(string name, params string[] lines)
        {
            string file = Path.Combine(Path.GetTempPath(), name + ".room");
            File.WriteAllLines(file, lines);
            return file;
        }

        [Fact]
        public void RoomsAreClosedByCloseRoomAndByDisposingTheManager()
        {
            string first = RoomFile("first", "Object=7,True"), second = RoomFile("second");
            RoomManager manager = new RoomManager();
            Room closed = manager.OpenRoom(first), kept = manager.OpenRoom(second);
            // "Object=7,True" is the only line, so one object is selected.
            Assert.Single(closed.GetSelectedObjects());
            manager.CloseRoom(closed);
            Assert.False(Module1.IsRoomOpen(first));
            Assert.True(Module1.IsRoomOpen(second));
            // Dispose closes the room that CloseRoom left open.
            manager.Dispose();
            Assert.False(Module1.IsRoomOpen(second));
        }

        [Fact]
        public void MissingRoomFileIsAnError()
        {
            RoomManager manager = new RoomManager();
            Assert.Null(manager.OpenRoom(Path.Combine(Path.GetTempPath(), "no such.room")));
            Assert.Equal(Module1.ERM_NOT_FOUND, manager.LastError);
        }
    }
}
