namespace PCS
{
    partial class frmWaitRetry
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
            this.lblWait = new DevExpress.XtraEditors.LabelControl();
            this.lblOperation = new DevExpress.XtraEditors.LabelControl();
            this.prgOperation = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = false;
            this.lblWait.Location = new System.Drawing.Point(12, 12);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(376, 20);
            this.lblWait.TabIndex = 0;
            // 
            // lblOperation
            // 
            this.lblOperation.AutoSize = false;
            this.lblOperation.Location = new System.Drawing.Point(12, 38);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Size = new System.Drawing.Size(376, 20);
            this.lblOperation.TabIndex = 1;
            // 
            // prgOperation
            // 
            this.prgOperation.Location = new System.Drawing.Point(12, 66);
            this.prgOperation.Name = "prgOperation";
            this.prgOperation.Size = new System.Drawing.Size(376, 20);
            this.prgOperation.TabIndex = 2;
            // 
            // frmWaitRetry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.ControlBox = false;
            this.Controls.Add(this.prgOperation);
            this.Controls.Add(this.lblOperation);
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmWaitRetry";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Shown += new System.EventHandler(this.frmWaitRetry_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblWait;
        private DevExpress.XtraEditors.LabelControl lblOperation;
        private System.Windows.Forms.ProgressBar prgOperation;
    }
}
