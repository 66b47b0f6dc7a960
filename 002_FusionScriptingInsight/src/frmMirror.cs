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

    /// <summary>
    /// Stays false on cancel, so MirrorHorizontally means anything only when DialogResult is OK.
    /// </summary>
    bool fMirrorHorizontally = false;

    /// <summary>
    /// Each call adds another set of click handlers, so call it once per form instance.
    /// </summary>
    public void SetupDialog()
    {
      this.hButt1.Text = INSIGHTCommon.Translate("MirrorHorizontal");
      this.hButt1.Click += delegate(object s, EventArgs e)
      {
        fMirrorHorizontally = true;
        this.DialogResult = DialogResult.OK;
        this.Close();
      };

      this.vButt2.Text = INSIGHTCommon.Translate("MirrorVertical");
      this.vButt2.Click += delegate(object s, EventArgs e)
      {
        fMirrorHorizontally = false;
        this.DialogResult = DialogResult.OK;
        this.Close();
      };

      this.cancelButt.Text = INSIGHTCommon.Translate("MirrorCancel");
      this.cancelButt.Click += delegate(object s, EventArgs e)
      {
        this.DialogResult = DialogResult.Cancel;
        this.Close();
      };

    }

    /// <summary>
    /// False means vertical only after an OK result.
    /// </summary>
    public bool MirrorHorizontally
    {
      get { return fMirrorHorizontally; }
    }
  }
}
