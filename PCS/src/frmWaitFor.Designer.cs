namespace PCS
{
    partial class frmWaitFor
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
            this.prgWait = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblWait
            // 
            this.lblWait.AutoSize = false;
            this.lblWait.Location = new System.Drawing.Point(12, 12);
            this.lblWait.Name = "lblWait";
            this.lblWait.Size = new System.Drawing.Size(226, 20);
            this.lblWait.TabIndex = 0;
            // 
            // prgWait
            // 
            this.prgWait.Location = new System.Drawing.Point(12, 40);
            this.prgWait.MarqueeAnimationSpeed = 30;
            this.prgWait.Name = "prgWait";
            this.prgWait.Size = new System.Drawing.Size(226, 16);
            this.prgWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.prgWait.TabIndex = 1;
            // 
            // frmWaitFor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 68);
            this.Controls.Add(this.prgWait);
            this.Controls.Add(this.lblWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmWaitFor";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblWait;
        private System.Windows.Forms.ProgressBar prgWait;
    }
}
