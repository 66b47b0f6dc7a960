/*
 * Script entry point: only when ConfirmAbortChanges returns true does it save the room, send
 * ROOM_ABORTED over the socket with the configured timeout, then post a message to the
 * application. It returns true either way.
 */
using Fusion.Scripting.Insight;

namespace Fusion.Scripting.Insight
{
    public class AbortChanges
    {
        [Main]
        public static bool ScriptMain(Room room)
        {
            INSIGHTCommon.kSystem.OutputDebugStringA( "+Abort Changes");
            if ( INSIGHTCommon.ConfirmAbortChanges() == true )
            {
                    room.SaveRoom();
                    int       localTimeoutVal = INSIGHTCommon.GetSocketTimeout();
                    string    localResult = "";
                    // The reply written into localResult is not read afterwards.
                    INSIGHTCommon.SendSocketMessage( room, 202, "ROOM_ABORTED", "", ref localResult, false, localTimeoutVal, false );
            FusionSystem localSystem = new FusionSystem();
            localSystem.MessageApp( "LEM_MESSAGE_CLASS", "IxvaliaMessage", 999 );
            }
            INSIGHTCommon.kSystem.OutputDebugStringA( "-Abort Changes ");
            return true;
        }
    }
}
