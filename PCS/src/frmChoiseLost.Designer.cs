namespace PCS
{
    partial class frmChoiseLost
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
            this.cmdRetry = new DevExpress.XtraEditors.SimpleButton();
            this.cmdResetPassword = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = false;
            this.lblHelp.Location = new System.Drawing.Point(12, 12);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Size = new System.Drawing.Size(456, 60);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "lblHelp";
            // 
            // cmdRetry
            // 
            this.cmdRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.cmdRetry.Location = new System.Drawing.Point(12, 84);
            this.cmdRetry.Name = "cmdRetry";
            this.cmdRetry.Size = new System.Drawing.Size(140, 33);
            this.cmdRetry.TabIndex = 1;
            this.cmdRetry.Text = "Retry";
            // 
            // cmdResetPassword
            // 
            this.cmdResetPassword.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdResetPassword.Location = new System.Drawing.Point(170, 84);
            this.cmdResetPassword.Name = "cmdResetPassword";
            this.cmdResetPassword.Size = new System.Drawing.Size(140, 33);
            this.cmdResetPassword.TabIndex = 2;
            this.cmdResetPassword.Text = "Reset password";
            // 
            // cmdCancel
            // 
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(328, 84);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(140, 33);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            // 
            // frmChoiseLost
            // 
            this.AcceptButton = this.cmdRetry;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(480, 129);
            this.Controls.Add(this.lblHelp);
            this.Controls.Add(this.cmdRetry);
            this.Controls.Add(this.cmdResetPassword);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmChoiseLost";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wrong password";
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblHelp;
        private DevExpress.XtraEditors.SimpleButton cmdRetry;
        private DevExpress.XtraEditors.SimpleButton cmdResetPassword;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
    }
}
