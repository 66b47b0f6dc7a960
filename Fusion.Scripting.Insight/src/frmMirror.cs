/*
 * Asks whether to mirror horizontally or vertically. Both choice buttons record the choice and
 * close with OK, while Cancel closes with Cancel. MirrorHorizontally stays false on both Cancel
 * and Vertical, so it carries meaning only when the dialog returns OK.
 */
using System;
using System.Windows.Forms;

namespace Fusion.Scripting.Insight
{
  public partial class frmMirror : Form
  {
    public frmMirror()
    {
      InitializeComponent();
    }

    bool fMirrorHorizontally = false;

    public void SetupDialog()
    {
      this.cmdHorizontalID.Text = INSIGHTCommon.Translate("MirrorHorizontal");
      this.cmdHorizontalID.Click += delegate(object s, EventArgs e)
      {
        fMirrorHorizontally = true;
        this.DialogResult = DialogResult.OK;
        this.Close();
      };

      this.cmdVerticalID.Text = INSIGHTCommon.Translate("MirrorVertical");
      this.cmdVerticalID.Click += delegate(object s, EventArgs e)
      {
        fMirrorHorizontally = false;
        this.DialogResult = DialogResult.OK;
        this.Close();
      };

      this.cmdCancelID.Text = INSIGHTCommon.Translate("MirrorCancel");
      this.cmdCancelID.Click += delegate(object s, EventArgs e)
      {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
      };

    }

    public bool MirrorHorizontally
    {
      get { return fMirrorHorizontally; }
    }
  }
}
