namespace Fusion.Scripting.Insight
{
  partial class frmMirror
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMirror));
      this.cmdHorizontalID = new System.Windows.Forms.Button();
      this.cmdVerticalID = new System.Windows.Forms.Button();
      this.cmdCancelID = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // cmdHorizontalID
      //
      this.cmdHorizontalID.Location = new System.Drawing.Point(4, 13);
      this.cmdHorizontalID.Name = "cmdHorizontalID";
      this.cmdHorizontalID.Size = new System.Drawing.Size(75, 23);
      this.cmdHorizontalID.TabIndex = 0;
      this.cmdHorizontalID.Text = "button1";
      this.cmdHorizontalID.UseVisualStyleBackColor = true;
      //
      // cmdVerticalID
      //
      this.cmdVerticalID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdVerticalID.Location = new System.Drawing.Point(86, 13);
      this.cmdVerticalID.Name = "cmdVerticalID";
      this.cmdVerticalID.Size = new System.Drawing.Size(75, 23);
      this.cmdVerticalID.TabIndex = 1;
      this.cmdVerticalID.Text = "button2";
      this.cmdVerticalID.UseVisualStyleBackColor = true;
      //
      // cmdCancelID
      //
      this.cmdCancelID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdCancelID.Location = new System.Drawing.Point(4, 43);
      this.cmdCancelID.Name = "cmdCancelID";
      this.cmdCancelID.Size = new System.Drawing.Size(75, 23);
      this.cmdCancelID.TabIndex = 2;
      this.cmdCancelID.Text = "button3";
      this.cmdCancelID.UseVisualStyleBackColor = true;
      //
      // frmMirror
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(170, 75);
      this.Controls.Add(this.cmdCancelID);
      this.Controls.Add(this.cmdVerticalID);
      this.Controls.Add(this.cmdHorizontalID);
      this.Name = "frmMirror";
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "frmMirror";
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button cmdHorizontalID;
    private System.Windows.Forms.Button cmdVerticalID;
    private System.Windows.Forms.Button cmdCancelID;
  }
}
