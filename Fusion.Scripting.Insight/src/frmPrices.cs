/*
 * Shows the price lines from stringList and a label made of the translated PriceTotal text
 * followed by totalPrice exactly as given. Close just shuts the dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Fusion.Scripting.Insight {
  public partial class frmPrices : Form {
    public frmPrices() {
      InitializeComponent();
    }

    public void SetupDialog(List<string> stringList, string totalPrice) {
      foreach (var str in stringList) {
        this.listID.Items.Add(str);
      }

      this.lblTotalID.Text = INSIGHTCommon.Translate("PriceTotal") + totalPrice;

      this.cmdCloseID.Text = INSIGHTCommon.Translate("PriceCloseBtn");
      this.cmdCloseID.Click += delegate(object s, EventArgs e) {
        this.Close();
      };
    }
  }
}
