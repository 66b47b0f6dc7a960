/*
 * Snapshots one view's display and snapping settings from a room so they can be reapplied later.
 * StoreSettings reads them into fields and RestoreSettings writes them back. Both methods first
 * switch the room to the stored view, so the room is left on that view afterwards. RestoreSettings
 * is meant to follow StoreSettings; before that, it applies the constructor defaults.
 */
using Fusion.Scripting;
using Fusion.Scripting.Insight;
using System.Windows.Forms;

namespace Fusion.Scripting.Insight
{
    internal class StoredViewInformation
    {
        private EViewType fViewType;
        private string fPrintInfoBlockName;
        private bool fColouredLines;
        private bool fGridSnap;
        private bool fWallSnap;
        private bool fItemSnap;
        private bool fItemOrientationSnap;
        private bool fLegendEnabled;
        private Room.ELegendType fLegendType;
        private Room fRoom;

        /// <summary>
        /// The legend fields are not set here, so they keep their type defaults until StoreSettings
        /// runs.
        /// </summary>
        public StoredViewInformation(EViewType viewType, Room room)
        {
            fViewType = viewType;
            fRoom = room;
            //Set defaults
            fPrintInfoBlockName = "";
            fColouredLines = false;
            fGridSnap = false;
            fWallSnap = false;
            fItemSnap = false;
            fItemOrientationSnap = false;
        }

        public void StoreSettings()
        {
            // The info-block and coloured-line values are read from the room's current view, so
            // this switch must come first.
            fRoom.ChangeToView(fViewType);

            fPrintInfoBlockName = fRoom.InfoBlockNameEnabledOnCurrentView;
            fColouredLines = fRoom.ColouredLinesEnabledOnCurrentView;
            fRoom.GetSnappingSettings(ref fGridSnap, ref fWallSnap, ref fItemSnap, ref fItemOrientationSnap);
            fLegendEnabled = fRoom.GetLegendEnabledOnView(fViewType);
            fLegendType = fRoom.GetLegendTypeOnView(fViewType);

        }

        public void RestoreSettings()
        {
            // Switching first makes the current-view setters below act on fViewType rather than
            // whatever view was active.
            fRoom.ChangeToView(fViewType);
            
            fRoom.SetInfoBlockNameEnabledOnCurrentView(fPrintInfoBlockName);
            fRoom.SetColouredLinesEnabledOnCurrentView(fColouredLines);
            fRoom.SetSnappingSettings(fGridSnap, fWallSnap, fItemSnap,fItemOrientationSnap);
            fRoom.SetLegendEnabledOnView(fViewType, fLegendEnabled);
            fRoom.SetLegendTypeOnView(fViewType, fLegendType);
        }
    }
}
