/*
 * Lists error texts and, when Select is pressed, makes the matching room object the only selected
 * one. localIds and stringList are parallel: a list box index is also the index into localIds, so
 * both must share order and length.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace Fusion.Scripting.Insight {
  public partial class frmErrors : Form {
    public frmErrors() {
      InitializeComponent();
    }

    public void SetupDialog(Room room, List<int> localIds, List<string> stringList) {
      foreach (var str in stringList) {
        listID.Items.Add(str);
      }

      this.cmdSelect.Text = INSIGHTCommon.Translate("ValidSelectBtn");
      this.cmdSelect.Click += delegate(object s, EventArgs e) {
        int index = listID.SelectedIndex;
        // With no entry chosen, SelectedIndex is -1 and the click does nothing.
        if (index >= 0) {
          int localId = localIds[index];
          // Every currently selected object is deselected first, so only the chosen one stays
          // selected.
          IList<RoomObj> localObjects = room.GetSelectedObjects();
          for (int loop = 0; loop < localObjects.Count; loop++) {
            localObjects[loop].SetObjectSelected(false);
          }

          RoomObj localObj = room.GetObjectByRef(localId);
          if (localObj != null)  {
            localObj.SetObjectSelected(true);
          } else {
            INSIGHTCommon.kSystem.OutputDebugStringA("Error unable to access room object id :" + localId);
          }
        }
      };

      this.cmdCloseID.Text = INSIGHTCommon.Translate("ValidCloseBtn");
      this.cmdCloseID.Click += delegate(object s, EventArgs e) {
        this.Close();
      };
    }
  }
}
