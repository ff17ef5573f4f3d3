namespace PCS
{
    partial class frmUpdDate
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
            this.lblDevice = new DevExpress.XtraEditors.LabelControl();
            this.lblDeviceDateTime = new DevExpress.XtraEditors.LabelControl();
            this.lblNew = new DevExpress.XtraEditors.LabelControl();
            this.dtpNew = new System.Windows.Forms.DateTimePicker();
            this.chkUsePC = new System.Windows.Forms.CheckBox();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.cmdSet = new DevExpress.XtraEditors.SimpleButton();
            this.cmdExit = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblDevice
            // 
            this.lblDevice.AutoSize = false;
            this.lblDevice.Location = new System.Drawing.Point(12, 15);
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(150, 20);
            this.lblDevice.TabIndex = 0;
            // 
            // lblDeviceDateTime
            // 
            this.lblDeviceDateTime.AutoSize = false;
            this.lblDeviceDateTime.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblDeviceDateTime.Location = new System.Drawing.Point(168, 12);
            this.lblDeviceDateTime.Name = "lblDeviceDateTime";
            this.lblDeviceDateTime.Size = new System.Drawing.Size(220, 22);
            this.lblDeviceDateTime.TabIndex = 1;
            // 
            // lblNew
            // 
            this.lblNew.AutoSize = false;
            this.lblNew.Location = new System.Drawing.Point(12, 51);
            this.lblNew.Name = "lblNew";
            this.lblNew.Size = new System.Drawing.Size(150, 20);
            this.lblNew.TabIndex = 2;
            // 
            // dtpNew
            // 
            this.dtpNew.Location = new System.Drawing.Point(168, 48);
            this.dtpNew.Name = "dtpNew";
            this.dtpNew.Size = new System.Drawing.Size(220, 20);
            this.dtpNew.TabIndex = 3;
            // 
            // chkUsePC
            // 
            this.chkUsePC.Location = new System.Drawing.Point(168, 76);
            this.chkUsePC.Name = "chkUsePC";
            this.chkUsePC.Size = new System.Drawing.Size(220, 24);
            this.chkUsePC.TabIndex = 4;
            this.chkUsePC.CheckedChanged += new System.EventHandler(this.chkUsePC_CheckedChanged);
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = false;
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Location = new System.Drawing.Point(12, 108);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(376, 36);
            this.lblStatus.TabIndex = 5;
            // 
            // cmdSet
            // 
            this.cmdSet.Location = new System.Drawing.Point(158, 152);
            this.cmdSet.Name = "cmdSet";
            this.cmdSet.Size = new System.Drawing.Size(112, 30);
            this.cmdSet.TabIndex = 6;
            this.cmdSet.Click += new System.EventHandler(this.cmdSet_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(276, 152);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(112, 30);
            this.cmdExit.TabIndex = 7;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmUpdDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 194);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.cmdSet);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.chkUsePC);
            this.Controls.Add(this.dtpNew);
            this.Controls.Add(this.lblNew);
            this.Controls.Add(this.lblDeviceDateTime);
            this.Controls.Add(this.lblDevice);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUpdDate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmUpdDate_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblDevice;
        private DevExpress.XtraEditors.LabelControl lblDeviceDateTime;
        private DevExpress.XtraEditors.LabelControl lblNew;
        private System.Windows.Forms.DateTimePicker dtpNew;
        private System.Windows.Forms.CheckBox chkUsePC;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private DevExpress.XtraEditors.SimpleButton cmdSet;
        private DevExpress.XtraEditors.SimpleButton cmdExit;
    }
}
