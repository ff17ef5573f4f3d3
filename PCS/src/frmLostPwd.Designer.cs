namespace PCS
{
    partial class frmLostPwd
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblSN = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.lblObjectCode = new DevExpress.XtraEditors.LabelControl();
            this.cmdSaveFileReq = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOpenFileSN = new DevExpress.XtraEditors.SimpleButton();
            this.cmdOpenFileUnlock = new DevExpress.XtraEditors.SimpleButton();
            this.cmdResetPwd = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = false;
            this.lblHelp.Location = new System.Drawing.Point(12, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(496, 72);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "lblHelp";
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSize = false;
            this.labelControl1.Location = new System.Drawing.Point(12, 94);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(160, 20);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Serial number";
            // 
            // lblSN
            // 
            this.lblSN.AutoSize = false;
            this.lblSN.Location = new System.Drawing.Point(178, 94);
            this.lblSN.Name = "lblSN";
            this.lblSN.Size = new System.Drawing.Size(330, 20);
            this.lblSN.TabIndex = 2;
            this.lblSN.Text = "";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSize = false;
            this.labelControl2.Location = new System.Drawing.Point(12, 120);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(160, 20);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Object code";
            // 
            // lblObjectCode
            // 
            this.lblObjectCode.AutoSize = false;
            this.lblObjectCode.Location = new System.Drawing.Point(178, 120);
            this.lblObjectCode.Name = "lblObjectCode";
            this.lblObjectCode.Size = new System.Drawing.Size(330, 20);
            this.lblObjectCode.TabIndex = 4;
            this.lblObjectCode.Text = "";
            // 
            // cmdSaveFileReq
            // 
            this.cmdSaveFileReq.Location = new System.Drawing.Point(12, 154);
            this.cmdSaveFileReq.Name = "cmdSaveFileReq";
            this.cmdSaveFileReq.Size = new System.Drawing.Size(160, 33);
            this.cmdSaveFileReq.TabIndex = 5;
            this.cmdSaveFileReq.Text = "Save request";
            this.cmdSaveFileReq.Click += new System.EventHandler(this.cmdSaveFileReq_Click);
            // 
            // cmdOpenFileSN
            // 
            this.cmdOpenFileSN.Location = new System.Drawing.Point(180, 154);
            this.cmdOpenFileSN.Name = "cmdOpenFileSN";
            this.cmdOpenFileSN.Size = new System.Drawing.Size(160, 33);
            this.cmdOpenFileSN.TabIndex = 6;
            this.cmdOpenFileSN.Text = "Open SN file";
            this.cmdOpenFileSN.Click += new System.EventHandler(this.cmdOpenFileSN_Click);
            // 
            // cmdOpenFileUnlock
            // 
            this.cmdOpenFileUnlock.Location = new System.Drawing.Point(348, 154);
            this.cmdOpenFileUnlock.Name = "cmdOpenFileUnlock";
            this.cmdOpenFileUnlock.Size = new System.Drawing.Size(160, 33);
            this.cmdOpenFileUnlock.TabIndex = 7;
            this.cmdOpenFileUnlock.Text = "Open unlock file";
            this.cmdOpenFileUnlock.Click += new System.EventHandler(this.cmdOpenFileUnlock_Click);
            // 
            // cmdResetPwd
            // 
            this.cmdResetPwd.Location = new System.Drawing.Point(276, 200);
            this.cmdResetPwd.Name = "cmdResetPwd";
            this.cmdResetPwd.Size = new System.Drawing.Size(112, 33);
            this.cmdResetPwd.TabIndex = 8;
            this.cmdResetPwd.Text = "Reset";
            this.cmdResetPwd.Click += new System.EventHandler(this.cmdResetPwd_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(396, 200);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 33);
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // frmLostPwd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(520, 245);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblSN);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblObjectCode);
            this.Controls.Add(this.cmdSaveFileReq);
            this.Controls.Add(this.cmdOpenFileSN);
            this.Controls.Add(this.cmdOpenFileUnlock);
            this.Controls.Add(this.cmdResetPwd);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmLostPwd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lost password";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl lblSN;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl lblObjectCode;
        private DevExpress.XtraEditors.SimpleButton cmdSaveFileReq;
        private DevExpress.XtraEditors.SimpleButton cmdOpenFileSN;
        private DevExpress.XtraEditors.SimpleButton cmdOpenFileUnlock;
        private DevExpress.XtraEditors.SimpleButton cmdResetPwd;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
    }
}
