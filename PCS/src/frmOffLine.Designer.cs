namespace PCS
{
    partial class frmOffLine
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
            this.cmbDevice = new System.Windows.Forms.ComboBox();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmbIN = new System.Windows.Forms.ComboBox();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbICU = new System.Windows.Forms.ComboBox();
            this.lblI3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbI3 = new System.Windows.Forms.ComboBox();
            this.optGuastoTerra = new System.Windows.Forms.RadioButton();
            this.optDiff = new System.Windows.Forms.RadioButton();
            this.cmdNext = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = false;
            this.lblHelp.Location = new System.Drawing.Point(12, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(436, 40);
            this.lblHelp.TabIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.AutoSize = false;
            this.labelControl1.Location = new System.Drawing.Point(12, 67);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 20);
            this.labelControl1.TabIndex = 1;
            // 
            // cmbDevice
            // 
            this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDevice.Location = new System.Drawing.Point(148, 64);
            this.cmbDevice.Name = "cmbDevice";
            this.cmbDevice.Size = new System.Drawing.Size(300, 21);
            this.cmbDevice.TabIndex = 2;
            this.cmbDevice.SelectedIndexChanged += new System.EventHandler(this.cmbDevice_SelectedIndexChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSize = false;
            this.labelControl2.Location = new System.Drawing.Point(12, 99);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(130, 20);
            this.labelControl2.TabIndex = 3;
            // 
            // cmbIN
            // 
            this.cmbIN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIN.Location = new System.Drawing.Point(148, 96);
            this.cmbIN.Name = "cmbIN";
            this.cmbIN.Size = new System.Drawing.Size(120, 21);
            this.cmbIN.TabIndex = 4;
            this.cmbIN.SelectedIndexChanged += new System.EventHandler(this.cmbIN_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.AutoSize = false;
            this.labelControl3.Location = new System.Drawing.Point(12, 131);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(130, 20);
            this.labelControl3.TabIndex = 5;
            // 
            // cmbICU
            // 
            this.cmbICU.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbICU.Location = new System.Drawing.Point(148, 128);
            this.cmbICU.Name = "cmbICU";
            this.cmbICU.Size = new System.Drawing.Size(120, 21);
            this.cmbICU.TabIndex = 6;
            this.cmbICU.SelectedIndexChanged += new System.EventHandler(this.cmbICU_SelectedIndexChanged);
            // 
            // lblI3
            // 
            this.lblI3.AutoSize = false;
            this.lblI3.Location = new System.Drawing.Point(12, 163);
            this.lblI3.Name = "lblI3";
            this.lblI3.Size = new System.Drawing.Size(130, 20);
            this.lblI3.TabIndex = 7;
            // 
            // cmbI3
            // 
            this.cmbI3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbI3.Location = new System.Drawing.Point(148, 160);
            this.cmbI3.Name = "cmbI3";
            this.cmbI3.Size = new System.Drawing.Size(120, 21);
            this.cmbI3.TabIndex = 8;
            // 
            // optGuastoTerra
            // 
            this.optGuastoTerra.Location = new System.Drawing.Point(12, 192);
            this.optGuastoTerra.Name = "optGuastoTerra";
            this.optGuastoTerra.Size = new System.Drawing.Size(216, 24);
            this.optGuastoTerra.TabIndex = 9;
            // 
            // optDiff
            // 
            this.optDiff.Location = new System.Drawing.Point(232, 192);
            this.optDiff.Name = "optDiff";
            this.optDiff.Size = new System.Drawing.Size(216, 24);
            this.optDiff.TabIndex = 10;
            // 
            // cmdNext
            // 
            this.cmdNext.Location = new System.Drawing.Point(218, 232);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(112, 30);
            this.cmdNext.TabIndex = 11;
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(336, 232);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 30);
            this.cmdCancel.TabIndex = 12;
            // 
            // frmOffLine
            // 
            this.AcceptButton = this.cmdNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(460, 274);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdNext);
            this.Controls.Add(this.optDiff);
            this.Controls.Add(this.optGuastoTerra);
            this.Controls.Add(this.cmbI3);
            this.Controls.Add(this.lblI3);
            this.Controls.Add(this.cmbICU);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.cmbIN);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.cmbDevice);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOffLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.ComboBox cmbDevice;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.ComboBox cmbIN;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.Windows.Forms.ComboBox cmbICU;
        private DevExpress.XtraEditors.LabelControl lblI3;
        private System.Windows.Forms.ComboBox cmbI3;
        private System.Windows.Forms.RadioButton optGuastoTerra;
        private System.Windows.Forms.RadioButton optDiff;
        private DevExpress.XtraEditors.SimpleButton cmdNext;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
    }
}
