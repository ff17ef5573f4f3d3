namespace PCS
{
    partial class frmSelectDevice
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSelectDevice));
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.cmdPrev = new DevExpress.XtraEditors.SimpleButton();
            this.cmdChangePwd = new DevExpress.XtraEditors.SimpleButton();
            this.cmdNext = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.cmdUpdFrw = new DevExpress.XtraEditors.SimpleButton();
            this.pnlStep1 = new DevExpress.XtraEditors.PanelControl();
            this.tabStep1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHelpStep1 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.cmdCatalogue = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.cmdRefreshCOM = new DevExpress.XtraEditors.SimpleButton();
            this.cmbComPort = new DevExpress.XtraEditors.LookUpEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.cmdOffLine = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmbUser = new DevExpress.XtraEditors.LookUpEdit();
            this.pnlStep2 = new DevExpress.XtraEditors.PanelControl();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblHelpStep2 = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.lblOpeStep2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lblDevice = new DevExpress.XtraEditors.LabelControl();
            this.lblFunction = new DevExpress.XtraEditors.LabelControl();
            this.lblObjectCode = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new System.Windows.Forms.Label();
            this.lblLock = new System.Windows.Forms.Label();
            this.lblImageDevice = new DevExpress.XtraEditors.LabelControl();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep1)).BeginInit();
            this.pnlStep1.SuspendLayout();
            this.tabStep1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbComPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep2)).BeginInit();
            this.pnlStep2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.tableLayoutPanel4);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 319);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(707, 51);
            this.panelControl2.TabIndex = 1;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.ColumnCount = 7;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 268F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 134F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.cmdPrev, 4, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmdChangePwd, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmdNext, 5, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmdCancel, 2, 0);
            this.tableLayoutPanel4.Controls.Add(this.cmdUpdFrw, 1, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.ForeColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(707, 51);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // cmdPrev
            // 
            this.cmdPrev.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdPrev.ImageOptions.Image = global::PCS.Properties.Resources.left;
            this.cmdPrev.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdPrev.ImageOptions.ImageToTextIndent = 20;
            this.cmdPrev.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdPrev.Location = new System.Drawing.Point(435, 9);
            this.cmdPrev.Name = "cmdPrev";
            this.cmdPrev.Size = new System.Drawing.Size(112, 33);
            this.cmdPrev.TabIndex = 26;
            this.cmdPrev.Text = "Indietro";
            this.cmdPrev.Click += new System.EventHandler(this.cmdPrev_Click);
            // 
            // cmdChangePwd
            // 
            this.cmdChangePwd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdChangePwd.ImageOptions.Image = global::PCS.Properties.Resources.Cambia_PIN;
            this.cmdChangePwd.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdChangePwd.ImageOptions.ImageToTextIndent = 20;
            this.cmdChangePwd.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdChangePwd.Location = new System.Drawing.Point(20, 9);
            this.cmdChangePwd.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.cmdChangePwd.Name = "cmdChangePwd";
            this.cmdChangePwd.Size = new System.Drawing.Size(1, 33);
            this.cmdChangePwd.TabIndex = 26;
            this.cmdChangePwd.Text = "Cambia Password";
            this.cmdChangePwd.Click += new System.EventHandler(this.cmdChangePwd_Click);
            // 
            // cmdNext
            // 
            this.cmdNext.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdNext.ImageOptions.Image = global::PCS.Properties.Resources.right;
            this.cmdNext.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdNext.ImageOptions.ImageToTextIndent = 20;
            this.cmdNext.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdNext.Location = new System.Drawing.Point(569, 9);
            this.cmdNext.Name = "cmdNext";
            this.cmdNext.Size = new System.Drawing.Size(112, 33);
            this.cmdNext.TabIndex = 26;
            this.cmdNext.Text = "Avanti";
            this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdCancel.ImageOptions.Image = global::PCS.Properties.Resources.close1;
            this.cmdCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdCancel.ImageOptions.ImageToTextIndent = 20;
            this.cmdCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(293, 9);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 33);
            this.cmdCancel.TabIndex = 26;
            this.cmdCancel.Text = "CANCEL";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdUpdFrw
            // 
            this.cmdUpdFrw.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdUpdFrw.ImageOptions.Image = global::PCS.Properties.Resources.aggiornaFRW16;
            this.cmdUpdFrw.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdUpdFrw.ImageOptions.ImageToTextIndent = 20;
            this.cmdUpdFrw.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdUpdFrw.Location = new System.Drawing.Point(42, 9);
            this.cmdUpdFrw.Name = "cmdUpdFrw";
            this.cmdUpdFrw.Size = new System.Drawing.Size(212, 33);
            this.cmdUpdFrw.TabIndex = 26;
            this.cmdUpdFrw.Text = "XXXXXXXXXXX XXXXXXXXXXX";
            this.cmdUpdFrw.Click += new System.EventHandler(this.cmdUpdFrw_Click);
            // 
            // pnlStep1
            // 
            this.pnlStep1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlStep1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.pnlStep1.Appearance.Options.UseBackColor = true;
            this.pnlStep1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStep1.Controls.Add(this.tabStep1);
            this.pnlStep1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.pnlStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep1.Location = new System.Drawing.Point(0, 0);
            this.pnlStep1.Name = "pnlStep1";
            this.pnlStep1.Size = new System.Drawing.Size(707, 319);
            this.pnlStep1.TabIndex = 0;
            // 
            // tabStep1
            // 
            this.tabStep1.BackColor = System.Drawing.Color.Transparent;
            this.tabStep1.ColumnCount = 2;
            this.tabStep1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabStep1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tabStep1.Controls.Add(this.lblHelpStep1, 0, 0);
            this.tabStep1.Controls.Add(this.tableLayoutPanel3, 0, 1);
            this.tabStep1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabStep1.Location = new System.Drawing.Point(0, 0);
            this.tabStep1.Name = "tabStep1";
            this.tabStep1.RowCount = 3;
            this.tabStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tabStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 101F));
            this.tabStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tabStep1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabStep1.Size = new System.Drawing.Size(707, 319);
            this.tabStep1.TabIndex = 0;
            // 
            // lblHelpStep1
            // 
            this.lblHelpStep1.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblHelpStep1.Appearance.Options.UseForeColor = true;
            this.lblHelpStep1.Appearance.Options.UseTextOptions = true;
            this.lblHelpStep1.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.tabStep1.SetColumnSpan(this.lblHelpStep1, 2);
            this.lblHelpStep1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelpStep1.Location = new System.Drawing.Point(3, 3);
            this.lblHelpStep1.Name = "lblHelpStep1";
            this.lblHelpStep1.Padding = new System.Windows.Forms.Padding(6);
            this.lblHelpStep1.Size = new System.Drawing.Size(701, 56);
            this.lblHelpStep1.TabIndex = 1;
            this.lblHelpStep1.Text = "Impostare la porta seriale a cui è connesso il dispositivo e premere Avanti";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 6;
            this.tabStep1.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 224F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 71F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 119F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.cmdCatalogue, 4, 3);
            this.tableLayoutPanel3.Controls.Add(this.labelControl2, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmdRefreshCOM, 4, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmbComPort, 3, 1);
            this.tableLayoutPanel3.Controls.Add(this.label2, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmdOffLine, 0, 4);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 65);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 5;
            this.tabStep1.SetRowSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 65F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(701, 251);
            this.tableLayoutPanel3.TabIndex = 1;
            // 
            // cmdCatalogue
            // 
            this.cmdCatalogue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdCatalogue.ImageOptions.Image = global::PCS.Properties.Resources.catalogue;
            this.cmdCatalogue.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdCatalogue.ImageOptions.ImageToTextIndent = 20;
            this.cmdCatalogue.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdCatalogue.Location = new System.Drawing.Point(468, 159);
            this.cmdCatalogue.Name = "cmdCatalogue";
            this.cmdCatalogue.Size = new System.Drawing.Size(170, 33);
            this.cmdCatalogue.TabIndex = 26;
            this.cmdCatalogue.Text = "Périph. compatibles";
            this.cmdCatalogue.Click += new System.EventHandler(this.cmdCatalogue_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseBackColor = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Location = new System.Drawing.Point(291, 92);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(46, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "COM port";
            // 
            // cmdRefreshCOM
            // 
            this.cmdRefreshCOM.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdRefreshCOM.ImageOptions.Image = global::PCS.Properties.Resources.button_annulla_modifiche;
            this.cmdRefreshCOM.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdRefreshCOM.ImageOptions.ImageToTextIndent = 20;
            this.cmdRefreshCOM.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdRefreshCOM.Location = new System.Drawing.Point(468, 82);
            this.cmdRefreshCOM.Name = "cmdRefreshCOM";
            this.cmdRefreshCOM.Size = new System.Drawing.Size(170, 33);
            this.cmdRefreshCOM.TabIndex = 26;
            this.cmdRefreshCOM.Text = "Refresh COM";
            this.cmdRefreshCOM.Click += new System.EventHandler(this.cmdRefreshCOM_Click);
            // 
            // cmbComPort
            // 
            this.cmbComPort.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbComPort.Location = new System.Drawing.Point(343, 88);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbComPort.Properties.LookAndFeel.SkinName = "Office 2010 Blue";
            this.cmbComPort.Properties.PopupFormMinSize = new System.Drawing.Size(50, 0);
            this.cmbComPort.Properties.PopupSizeable = false;
            this.cmbComPort.Properties.PopupWidth = 50;
            this.cmbComPort.Properties.ShowFooter = false;
            this.cmbComPort.Properties.ShowHeader = false;
            this.cmbComPort.Size = new System.Drawing.Size(111, 20);
            this.cmbComPort.TabIndex = 2;
            this.cmbComPort.EditValueChanged += new System.EventHandler(this.cmbComPort_EditValueChanged);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.Image = global::PCS.Properties.Resources.plug_usb;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(233, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 30);
            this.label2.TabIndex = 2;
            // 
            // cmdOffLine
            // 
            this.cmdOffLine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmdOffLine.BackColor = System.Drawing.Color.FromArgb(19, 43, 69);
            this.cmdOffLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.cmdOffLine.FlatAppearance.BorderSize = 0;
            this.cmdOffLine.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmdOffLine.ForeColor = System.Drawing.Color.White;
            this.cmdOffLine.Image = global::PCS.Properties.Resources.catalogue;
            this.cmdOffLine.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cmdOffLine.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmdOffLine.Location = new System.Drawing.Point(0, 213);
            this.cmdOffLine.Margin = new System.Windows.Forms.Padding(0);
            this.cmdOffLine.Name = "cmdOffLine";
            this.cmdOffLine.Size = new System.Drawing.Size(84, 26);
            this.cmdOffLine.TabIndex = 7;
            this.cmdOffLine.Text = "Off Line";
            this.cmdOffLine.UseVisualStyleBackColor = false;
            this.cmdOffLine.Visible = false;
            this.cmdOffLine.Click += new System.EventHandler(this.cmdOffLine_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.Image = global::PCS.Properties.Resources.user;
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(206, 208);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 30);
            this.label3.TabIndex = 2;
            // 
            // labelControl3
            // 
            this.labelControl3.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Location = new System.Drawing.Point(304, 216);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(22, 13);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "User";
            // 
            // cmbUser
            // 
            this.cmbUser.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cmbUser.Location = new System.Drawing.Point(332, 213);
            this.cmbUser.Name = "cmbUser";
            this.cmbUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbUser.Properties.LookAndFeel.SkinName = "Office 2010 Blue";
            this.cmbUser.Properties.PopupFormMinSize = new System.Drawing.Size(80, 0);
            this.cmbUser.Properties.PopupSizeable = false;
            this.cmbUser.Properties.PopupWidth = 80;
            this.cmbUser.Properties.ShowFooter = false;
            this.cmbUser.Properties.ShowHeader = false;
            this.cmbUser.Size = new System.Drawing.Size(148, 20);
            this.cmbUser.TabIndex = 2;
            this.cmbUser.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.cmbUser_EditValueChanging);
            // 
            // pnlStep2
            // 
            this.pnlStep2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pnlStep2.Appearance.Options.UseBackColor = true;
            this.pnlStep2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlStep2.Controls.Add(this.tableLayoutPanel1);
            this.pnlStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlStep2.Location = new System.Drawing.Point(0, 0);
            this.pnlStep2.Margin = new System.Windows.Forms.Padding(0);
            this.pnlStep2.Name = "pnlStep2";
            this.pnlStep2.Size = new System.Drawing.Size(707, 319);
            this.pnlStep2.TabIndex = 3;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.lblHelpStep2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel1.Cursor = System.Windows.Forms.Cursors.Default;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(707, 319);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblHelpStep2
            // 
            this.lblHelpStep2.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblHelpStep2.Appearance.Options.UseForeColor = true;
            this.lblHelpStep2.Appearance.Options.UseTextOptions = true;
            this.lblHelpStep2.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblHelpStep2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel1.SetColumnSpan(this.lblHelpStep2, 2);
            this.lblHelpStep2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelpStep2.Location = new System.Drawing.Point(0, 0);
            this.lblHelpStep2.Margin = new System.Windows.Forms.Padding(0);
            this.lblHelpStep2.Name = "lblHelpStep2";
            this.lblHelpStep2.Padding = new System.Windows.Forms.Padding(6);
            this.lblHelpStep2.Size = new System.Drawing.Size(707, 62);
            this.lblHelpStep2.TabIndex = 7;
            this.lblHelpStep2.Text = "Selezionare il test voluto tra quelli disponibili";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 6;
            this.tableLayoutPanel1.SetColumnSpan(this.tableLayoutPanel6, 2);
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 200F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 165F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.label5, 1, 1);
            this.tableLayoutPanel6.Controls.Add(this.lblOpeStep2, 2, 1);
            this.tableLayoutPanel6.Controls.Add(this.labelControl1, 2, 3);
            this.tableLayoutPanel6.Controls.Add(this.labelControl4, 2, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblDevice, 3, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblFunction, 3, 3);
            this.tableLayoutPanel6.Controls.Add(this.lblObjectCode, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.label1, 1, 4);
            this.tableLayoutPanel6.Controls.Add(this.cmbUser, 3, 6);
            this.tableLayoutPanel6.Controls.Add(this.labelControl3, 2, 6);
            this.tableLayoutPanel6.Controls.Add(this.lblLock, 4, 6);
            this.tableLayoutPanel6.Controls.Add(this.label3, 1, 6);
            this.tableLayoutPanel6.Controls.Add(this.lblImageDevice, 0, 2);
            this.tableLayoutPanel6.Controls.Add(this.lblWarning, 2, 5);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 65);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 7;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(701, 251);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label5.Image = global::PCS.Properties.Resources.plug_usb;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(206, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 30);
            this.label5.TabIndex = 2;
            // 
            // lblOpeStep2
            // 
            this.lblOpeStep2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOpeStep2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblOpeStep2.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblOpeStep2.Appearance.Options.UseBackColor = true;
            this.lblOpeStep2.Appearance.Options.UseForeColor = true;
            this.lblOpeStep2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lblOpeStep2, 4);
            this.lblOpeStep2.Location = new System.Drawing.Point(242, 15);
            this.lblOpeStep2.Name = "lblOpeStep2";
            this.lblOpeStep2.Size = new System.Drawing.Size(456, 13);
            this.lblOpeStep2.TabIndex = 0;
            this.lblOpeStep2.Text = "Operation in action . . . .\r\n";
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseBackColor = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(269, 82);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(57, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Funzionalità";
            // 
            // labelControl4
            // 
            this.labelControl4.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelControl4.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseBackColor = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Location = new System.Drawing.Point(275, 52);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(51, 13);
            this.labelControl4.TabIndex = 0;
            this.labelControl4.Text = "Dispositivo";
            // 
            // lblDevice
            // 
            this.lblDevice.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDevice.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblDevice.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblDevice.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblDevice.Appearance.Options.UseBackColor = true;
            this.lblDevice.Appearance.Options.UseFont = true;
            this.lblDevice.Appearance.Options.UseForeColor = true;
            this.lblDevice.Appearance.Options.UseTextOptions = true;
            this.lblDevice.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblDevice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lblDevice, 3);
            this.lblDevice.Location = new System.Drawing.Point(332, 50);
            this.lblDevice.LookAndFeel.SkinName = "Office 2010 Blue";
            this.lblDevice.Name = "lblDevice";
            this.lblDevice.Size = new System.Drawing.Size(366, 16);
            this.lblDevice.TabIndex = 0;
            this.lblDevice.Text = "Dispositivo";
            // 
            // lblFunction
            // 
            this.lblFunction.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblFunction.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFunction.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblFunction.Appearance.Options.UseBackColor = true;
            this.lblFunction.Appearance.Options.UseFont = true;
            this.lblFunction.Appearance.Options.UseForeColor = true;
            this.lblFunction.Appearance.Options.UseTextOptions = true;
            this.lblFunction.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblFunction.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lblFunction, 3);
            this.lblFunction.Location = new System.Drawing.Point(332, 82);
            this.lblFunction.LookAndFeel.SkinName = "Office 2010 Blue";
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(366, 13);
            this.lblFunction.TabIndex = 5;
            this.lblFunction.Text = "labelControl5";
            // 
            // lblObjectCode
            // 
            this.lblObjectCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblObjectCode.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblObjectCode.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblObjectCode.Appearance.Options.UseBackColor = true;
            this.lblObjectCode.Appearance.Options.UseForeColor = true;
            this.lblObjectCode.Location = new System.Drawing.Point(100, 15);
            this.lblObjectCode.Name = "lblObjectCode";
            this.lblObjectCode.Size = new System.Drawing.Size(0, 13);
            this.lblObjectCode.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel6.SetColumnSpan(this.label1, 5);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(200, 154);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(501, 1);
            this.label1.TabIndex = 9;
            // 
            // lblLock
            // 
            this.lblLock.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLock.Image = global::PCS.Properties.Resources._lock;
            this.lblLock.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLock.Location = new System.Drawing.Point(486, 208);
            this.lblLock.Name = "lblLock";
            this.lblLock.Size = new System.Drawing.Size(26, 30);
            this.lblLock.TabIndex = 2;
            this.lblLock.Visible = false;
            // 
            // lblImageDevice
            // 
            this.lblImageDevice.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblImageDevice.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblImageDevice.Appearance.ForeColor = System.Drawing.Color.Transparent;
            this.lblImageDevice.Appearance.Options.UseBackColor = true;
            this.lblImageDevice.Appearance.Options.UseForeColor = true;
            this.lblImageDevice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblImageDevice.Location = new System.Drawing.Point(0, 44);
            this.lblImageDevice.Margin = new System.Windows.Forms.Padding(0);
            this.lblImageDevice.Name = "lblImageDevice";
            this.tableLayoutPanel6.SetRowSpan(this.lblImageDevice, 5);
            this.lblImageDevice.Size = new System.Drawing.Size(200, 200);
            this.lblImageDevice.TabIndex = 10;
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblWarning.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblWarning.Appearance.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Appearance.Options.UseBackColor = true;
            this.lblWarning.Appearance.Options.UseFont = true;
            this.lblWarning.Appearance.Options.UseForeColor = true;
            this.lblWarning.Appearance.Options.UseTextOptions = true;
            this.lblWarning.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel6.SetColumnSpan(this.lblWarning, 4);
            this.lblWarning.Location = new System.Drawing.Point(242, 158);
            this.lblWarning.LookAndFeel.SkinName = "Office 2010 Blue";
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(456, 13);
            this.lblWarning.TabIndex = 5;
            this.lblWarning.Text = "labelControl5";
            // 
            // frmSelectDevice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(707, 370);
            this.Controls.Add(this.pnlStep2);
            this.Controls.Add(this.pnlStep1);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "DARK";
            this.Name = "frmSelectDevice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select device";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep1)).EndInit();
            this.pnlStep1.ResumeLayout(false);
            this.tabStep1.ResumeLayout(false);
            this.tabStep1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbComPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlStep2)).EndInit();
            this.pnlStep2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private DevExpress.XtraEditors.PanelControl pnlStep1;
        private System.Windows.Forms.TableLayoutPanel tabStep1;
        private DevExpress.XtraEditors.LabelControl lblHelpStep1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PanelControl pnlStep2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Label label5;
        private DevExpress.XtraEditors.LabelControl lblOpeStep2;
        private DevExpress.XtraEditors.LabelControl lblDevice;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl lblFunction;
        private DevExpress.XtraEditors.LookUpEdit cmbUser;
        private DevExpress.XtraEditors.LookUpEdit cmbComPort;
        private DevExpress.XtraEditors.LabelControl lblObjectCode;
        private System.Windows.Forms.Button cmdOffLine;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblLock;
        private DevExpress.XtraEditors.LabelControl lblHelpStep2;
        private DevExpress.XtraEditors.SimpleButton cmdPrev;
        private DevExpress.XtraEditors.SimpleButton cmdChangePwd;
        private DevExpress.XtraEditors.SimpleButton cmdNext;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdCatalogue;
        private DevExpress.XtraEditors.SimpleButton cmdRefreshCOM;
        private DevExpress.XtraEditors.LabelControl lblImageDevice;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.XtraEditors.SimpleButton cmdUpdFrw;
    }
}
