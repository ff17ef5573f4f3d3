namespace PCS
{
    partial class frmImpSelect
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
            this.grdSN = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colObjectCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colItemCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFunction = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPlant = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colExpireDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlButtons = new DevExpress.XtraEditors.PanelControl();
            this.cmdConfirm = new DevExpress.XtraEditors.SimpleButton();
            this.cmdExit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.grdSN)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblHelp
            // 
            this.lblHelp.AutoSize = false;
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHelp.Location = new System.Drawing.Point(0, 0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Padding = new System.Windows.Forms.Padding(6);
            this.lblHelp.Size = new System.Drawing.Size(800, 50);
            this.lblHelp.TabIndex = 0;
            this.lblHelp.Text = "lblHelp";
            // 
            // grdSN
            // 
            this.grdSN.AllowUserToAddRows = false;
            this.grdSN.AllowUserToDeleteRows = false;
            this.grdSN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect,
            this.colSN,
            this.colObjectCode,
            this.colItemCode,
            this.colName,
            this.colFunction,
            this.colPlant,
            this.colExpireDate});
            this.grdSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSN.Location = new System.Drawing.Point(0, 50);
            this.grdSN.Name = "grdSN";
            this.grdSN.RowHeadersVisible = false;
            this.grdSN.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdSN.Size = new System.Drawing.Size(800, 301);
            this.grdSN.TabIndex = 1;
            // 
            // colSelect
            // 
            this.colSelect.Name = "colSelect";
            this.colSelect.HeaderText = "";
            this.colSelect.Width = 30;
            // 
            // colSN
            // 
            this.colSN.Name = "colSN";
            this.colSN.ReadOnly = true;
            this.colSN.Width = 110;
            // 
            // colObjectCode
            // 
            this.colObjectCode.Name = "colObjectCode";
            this.colObjectCode.ReadOnly = true;
            this.colObjectCode.Width = 80;
            // 
            // colItemCode
            // 
            this.colItemCode.Name = "colItemCode";
            this.colItemCode.ReadOnly = true;
            this.colItemCode.Width = 100;
            // 
            // colName
            // 
            this.colName.Name = "colName";
            this.colName.ReadOnly = true;
            this.colName.Width = 140;
            // 
            // colFunction
            // 
            this.colFunction.Name = "colFunction";
            this.colFunction.ReadOnly = true;
            this.colFunction.Width = 130;
            // 
            // colPlant
            // 
            this.colPlant.Name = "colPlant";
            this.colPlant.ReadOnly = true;
            this.colPlant.Width = 130;
            // 
            // colExpireDate
            // 
            this.colExpireDate.Name = "colExpireDate";
            this.colExpireDate.ReadOnly = true;
            this.colExpireDate.Width = 90;
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.cmdConfirm);
            this.pnlButtons.Controls.Add(this.cmdExit);
            this.pnlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButtons.Location = new System.Drawing.Point(0, 351);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Size = new System.Drawing.Size(800, 51);
            this.pnlButtons.TabIndex = 2;
            // 
            // cmdConfirm
            // 
            this.cmdConfirm.Location = new System.Drawing.Point(556, 9);
            this.cmdConfirm.Name = "cmdConfirm";
            this.cmdConfirm.Size = new System.Drawing.Size(112, 33);
            this.cmdConfirm.TabIndex = 0;
            this.cmdConfirm.Text = "Confirm";
            this.cmdConfirm.Click += new System.EventHandler(this.cmdConfirm_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.Location = new System.Drawing.Point(676, 9);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(112, 33);
            this.cmdExit.TabIndex = 1;
            this.cmdExit.Text = "Exit";
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // frmImpSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdExit;
            this.ClientSize = new System.Drawing.Size(800, 402);
            this.Controls.Add(this.grdSN);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.lblHelp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmImpSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import";
            ((System.ComponentModel.ISupportInitialize)(this.grdSN)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblHelp;
        private System.Windows.Forms.DataGridView grdSN;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn colObjectCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colItemCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFunction;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPlant;
        private System.Windows.Forms.DataGridViewTextBoxColumn colExpireDate;
        private DevExpress.XtraEditors.PanelControl pnlButtons;
        private DevExpress.XtraEditors.SimpleButton cmdConfirm;
        private DevExpress.XtraEditors.SimpleButton cmdExit;
    }
}
