namespace PCS
{
    partial class frmTestResult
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
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTestName = new DevExpress.XtraEditors.LabelControl();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.cmdExportReport = new DevExpress.XtraEditors.SimpleButton();
            this.cmdClose = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new System.Drawing.Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblTestName
            // 
            this.lblTestName.AutoSize = false;
            this.lblTestName.Location = new System.Drawing.Point(56, 12);
            this.lblTestName.Name = "lblTestName";
            this.lblTestName.Size = new System.Drawing.Size(352, 20);
            this.lblTestName.TabIndex = 1;
            this.lblTestName.Text = "";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = false;
            this.lblMessage.Location = new System.Drawing.Point(56, 40);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(352, 60);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "";
            // 
            // cmdExportReport
            // 
            this.cmdExportReport.Location = new System.Drawing.Point(176, 112);
            this.cmdExportReport.Name = "cmdExportReport";
            this.cmdExportReport.Size = new System.Drawing.Size(112, 33);
            this.cmdExportReport.TabIndex = 3;
            this.cmdExportReport.Text = "Report";
            this.cmdExportReport.Click += new System.EventHandler(this.cmdExportReport_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.Location = new System.Drawing.Point(296, 112);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(112, 33);
            this.cmdClose.TabIndex = 4;
            this.cmdClose.Text = "Close";
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // frmTestResult
            // 
            this.AcceptButton = this.cmdClose;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(420, 157);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblTestName);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.cmdExportReport);
            this.Controls.Add(this.cmdClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmTestResult";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Test";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox picIcon;
        private DevExpress.XtraEditors.LabelControl lblTestName;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.SimpleButton cmdExportReport;
        private DevExpress.XtraEditors.SimpleButton cmdClose;
    }
}
