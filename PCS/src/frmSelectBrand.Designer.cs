namespace PCS
{
    partial class frmSelectBrand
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.cmdBrandBT = new DevExpress.XtraEditors.SimpleButton();
            this.cmdBrandLG = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = false;
            this.lblHelp.Location = new System.Drawing.Point(12, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(376, 48);
            this.lblHelp.TabIndex = 0;
            // 
            // cmdBrandBT
            // 
            this.cmdBrandBT.Location = new System.Drawing.Point(40, 72);
            this.cmdBrandBT.Name = "cmdBrandBT";
            this.cmdBrandBT.Size = new System.Drawing.Size(140, 50);
            this.cmdBrandBT.TabIndex = 1;
            this.cmdBrandBT.Click += new System.EventHandler(this.cmdBrandBT_Click);
            // 
            // cmdBrandLG
            // 
            this.cmdBrandLG.Location = new System.Drawing.Point(220, 72);
            this.cmdBrandLG.Name = "cmdBrandLG";
            this.cmdBrandLG.Size = new System.Drawing.Size(140, 50);
            this.cmdBrandLG.TabIndex = 2;
            this.cmdBrandLG.Click += new System.EventHandler(this.cmdBrandLG_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(276, 138);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 30);
            this.cmdCancel.TabIndex = 3;
            // 
            // frmSelectBrand
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(400, 180);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdBrandLG);
            this.Controls.Add(this.cmdBrandBT);
            this.Controls.Add(this.lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectBrand";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.SimpleButton cmdBrandBT;
        private DevExpress.XtraEditors.SimpleButton cmdBrandLG;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
    }
}
