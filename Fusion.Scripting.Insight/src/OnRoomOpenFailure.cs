/*
 * Script entry point that posts an application message when the room-open failure check returns
 * true, wrapping the work in entry and exit debug output.
 */
using Fusion.Scripting;
using Fusion.Scripting.Insight;
using System.Windows.Forms;

namespace Fusion.Scripting.Insight
{
    public class OnRoomOpenFailure
    {
        [Main]
        public static bool ScriptMain(PPSystem ppSystem)
        {
            INSIGHTCommon.kSystem.OutputDebugStringA("+OnRoomOpenFailure");

            if (INSIGHTCommon.RoomOpenedFailure())
            {       
                FusionSystem fusionSystem = new FusionSystem();
     
                fusionSystem.MessageApp("LEM_MESSAGE_CLASS", "IxvaliaMessage", 999);
            }

            INSIGHTCommon.kSystem.OutputDebugStringA("-OnRoomOpenFailure ");

            // Returns true whether or not a message was sent.
            return true;
        }
    }
}
