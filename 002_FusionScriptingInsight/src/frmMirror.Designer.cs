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
      this.hButt1 = new System.Windows.Forms.Button();
      this.vButt2 = new System.Windows.Forms.Button();
      this.cancelButt = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // hButt1
      //
      this.hButt1.Location = new System.Drawing.Point(4, 13);
      this.hButt1.Name = "hButt1";
      this.hButt1.Size = new System.Drawing.Size(75, 23);
      this.hButt1.TabIndex = 0;
      this.hButt1.Text = "button1";
      this.hButt1.UseVisualStyleBackColor = true;
      //
      // vButt2
      //
      this.vButt2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.vButt2.Location = new System.Drawing.Point(86, 13);
      this.vButt2.Name = "vButt2";
      this.vButt2.Size = new System.Drawing.Size(75, 23);
      this.vButt2.TabIndex = 1;
      this.vButt2.Text = "button2";
      this.vButt2.UseVisualStyleBackColor = true;
      //
      // cancelButt
      //
      this.cancelButt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cancelButt.Location = new System.Drawing.Point(4, 43);
      this.cancelButt.Name = "cancelButt";
      this.cancelButt.Size = new System.Drawing.Size(75, 23);
      this.cancelButt.TabIndex = 2;
      this.cancelButt.Text = "button3";
      this.cancelButt.UseVisualStyleBackColor = true;
      //
      // frmMirror
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(170, 75);
      this.Controls.Add(this.cancelButt);
      this.Controls.Add(this.vButt2);
      this.Controls.Add(this.hButt1);
      this.Name = "frmMirror";
      this.MinimizeBox = false;
      this.MaximizeBox = false;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "frmMirror";
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button hButt1;
    private System.Windows.Forms.Button vButt2;
    private System.Windows.Forms.Button cancelButt;
  }
}
