namespace Fusion.Scripting.Insight {
  partial class frmErrors {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErrors));
      this.cmdSelect = new System.Windows.Forms.Button();
      this.listID = new System.Windows.Forms.ListBox();
      this.cmdCloseID = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // cmdSelect
      //
      this.cmdSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.cmdSelect.Location = new System.Drawing.Point(2, 266);
      this.cmdSelect.Name = "cmdSelect";
      this.cmdSelect.Size = new System.Drawing.Size(75, 23);
      this.cmdSelect.TabIndex = 0;
      this.cmdSelect.Text = "button1";
      this.cmdSelect.UseVisualStyleBackColor = true;
      //
      // listID
      //
      this.listID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.listID.FormattingEnabled = true;
      this.listID.Location = new System.Drawing.Point(2, 4);
      this.listID.Name = "listID";
      this.listID.Size = new System.Drawing.Size(395, 251);
      this.listID.TabIndex = 1;
      //
      // cmdCloseID
      //
      this.cmdCloseID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdCloseID.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdCloseID.Location = new System.Drawing.Point(322, 266);
      this.cmdCloseID.Name = "cmdCloseID";
      this.cmdCloseID.Size = new System.Drawing.Size(75, 23);
      this.cmdCloseID.TabIndex = 2;
      this.cmdCloseID.Text = "button2";
      this.cmdCloseID.UseVisualStyleBackColor = true;
      //
      // frmErrors
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(400, 302);
      this.Controls.Add(this.cmdCloseID);
      this.Controls.Add(this.listID);
      this.Controls.Add(this.cmdSelect);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmErrors";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "frmErrors";
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.Button cmdSelect;
    private System.Windows.Forms.ListBox listID;
    private System.Windows.Forms.Button cmdCloseID;
  }
}
