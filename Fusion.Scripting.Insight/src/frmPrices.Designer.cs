namespace Fusion.Scripting.Insight {
  partial class frmPrices {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrices));
      this.listID = new System.Windows.Forms.ListBox();
      this.lblTotalID = new System.Windows.Forms.Label();
      this.cmdCloseID = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // listID
      //
      this.listID.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                  | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.listID.FormattingEnabled = true;
      this.listID.Location = new System.Drawing.Point(4, 13);
      this.listID.Name = "listID";
      this.listID.Size = new System.Drawing.Size(275, 160);
      this.listID.TabIndex = 0;
      //
      // lblTotalID
      //
      this.lblTotalID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
      this.lblTotalID.AutoSize = true;
      this.lblTotalID.Location = new System.Drawing.Point(4, 180);
      this.lblTotalID.Name = "lblTotalID";
      this.lblTotalID.Size = new System.Drawing.Size(35, 13);
      this.lblTotalID.TabIndex = 1;
      this.lblTotalID.Text = "label1";
      //
      // cmdCloseID
      //
      this.cmdCloseID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.cmdCloseID.Location = new System.Drawing.Point(204, 197);
      this.cmdCloseID.Name = "cmdCloseID";
      this.cmdCloseID.Size = new System.Drawing.Size(75, 23);
      this.cmdCloseID.TabIndex = 2;
      this.cmdCloseID.Text = "button1";
      this.cmdCloseID.UseVisualStyleBackColor = true;
      //
      // frmPrices
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(284, 232);
      this.Controls.Add(this.cmdCloseID);
      this.Controls.Add(this.lblTotalID);
      this.Controls.Add(this.listID);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "frmPrices";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "frmPrices";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ListBox listID;
    private System.Windows.Forms.Label lblTotalID;
    private System.Windows.Forms.Button cmdCloseID;
  }
}
