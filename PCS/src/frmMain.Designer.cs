namespace PCS
{
    partial class frmMain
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
            this.menuMain = new System.Windows.Forms.MenuStrip();
            this.mnuDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectDevice = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuOffLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExitOffLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMonitoring = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStop = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProtection = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadHP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWriteHP = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFactoryReset = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuCurveLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurveSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCurveUndo = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuService = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEnergyFlow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReport = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuClock = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUpgrade = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuImpExp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuChangePin = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.stsMain = new System.Windows.Forms.StatusStrip();
            this.lblOperation = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblMonitoring = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlHeader = new DevExpress.XtraEditors.PanelControl();
            this.tblHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeviceName = new DevExpress.XtraEditors.LabelControl();
            this.lblNameCap = new DevExpress.XtraEditors.LabelControl();
            this.lblName = new DevExpress.XtraEditors.LabelControl();
            this.lblSNCap = new DevExpress.XtraEditors.LabelControl();
            this.lblSN = new DevExpress.XtraEditors.LabelControl();
            this.lblItemCodeCap = new DevExpress.XtraEditors.LabelControl();
            this.lblItemCode = new DevExpress.XtraEditors.LabelControl();
            this.lblBrandCap = new DevExpress.XtraEditors.LabelControl();
            this.lblBrand = new DevExpress.XtraEditors.LabelControl();
            this.lblPlantCap = new DevExpress.XtraEditors.LabelControl();
            this.lblPlant = new DevExpress.XtraEditors.LabelControl();
            this.lblFunctionCap = new DevExpress.XtraEditors.LabelControl();
            this.lblFunction = new DevExpress.XtraEditors.LabelControl();
            this.lblObjectCodeCap = new DevExpress.XtraEditors.LabelControl();
            this.lblObjectCode = new DevExpress.XtraEditors.LabelControl();
            this.lblFirmware = new DevExpress.XtraEditors.LabelControl();
            this.picDevice = new System.Windows.Forms.PictureBox();
            this.pnlContent = new DevExpress.XtraEditors.PanelControl();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabParams = new System.Windows.Forms.TabPage();
            this.splitParams = new System.Windows.Forms.SplitContainer();
            this.tvHierarchy = new System.Windows.Forms.TreeView();
            this.grdItems = new System.Windows.Forms.DataGridView();
            this.colCategory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colText = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabMeasures = new System.Windows.Forms.TabPage();
            this.grdHarmonics = new System.Windows.Forms.DataGridView();
            this.lblEnergyFlow = new DevExpress.XtraEditors.LabelControl();
            this.lblTemperature = new DevExpress.XtraEditors.LabelControl();
            this.lblAlarm = new DevExpress.XtraEditors.LabelControl();
            this.lblPreAlarm = new DevExpress.XtraEditors.LabelControl();
            this.lblStatus = new DevExpress.XtraEditors.LabelControl();
            this.tabCurves = new System.Windows.Forms.TabPage();
            this.splitCurves = new System.Windows.Forms.SplitContainer();
            this.grdWorking = new System.Windows.Forms.DataGridView();
            this.colWorkName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colWorkOut = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblWarning = new DevExpress.XtraEditors.LabelControl();
            this.lblRefResult = new DevExpress.XtraEditors.LabelControl();
            this.tblCharts = new System.Windows.Forms.TableLayoutPanel();
            this.picTC = new System.Windows.Forms.PictureBox();
            this.picTG = new System.Windows.Forms.PictureBox();
            this.picIDN = new System.Windows.Forms.PictureBox();
            this.menuMain.SuspendLayout();
            this.stsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).BeginInit();
            this.pnlHeader.SuspendLayout();
            this.tblHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).BeginInit();
            this.pnlContent.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitParams)).BeginInit();
            this.splitParams.Panel1.SuspendLayout();
            this.splitParams.Panel2.SuspendLayout();
            this.splitParams.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
            this.tabMeasures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHarmonics)).BeginInit();
            this.tabCurves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitCurves)).BeginInit();
            this.splitCurves.Panel1.SuspendLayout();
            this.splitCurves.Panel2.SuspendLayout();
            this.splitCurves.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdWorking)).BeginInit();
            this.tblCharts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIDN)).BeginInit();
            this.SuspendLayout();
            // 
            // menuMain
            // 
            this.menuMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDevice,
            this.mnuMonitoring,
            this.mnuProtection,
            this.mnuService,
            this.mnuHelp});
            this.menuMain.Location = new System.Drawing.Point(0, 0);
            this.menuMain.Name = "menuMain";
            this.menuMain.Size = new System.Drawing.Size(1000, 24);
            // 
            // mnuDevice
            // 
            this.mnuDevice.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSelectDevice,
            this.mnuOffLine,
            this.mnuExitOffLine,
            this.mnuSep1,
            this.mnuExit});
            this.mnuDevice.Name = "mnuDevice";
            this.mnuSelectDevice.Name = "mnuSelectDevice";
            this.mnuSelectDevice.Click += new System.EventHandler(this.mnuSelectDevice_Click);
            this.mnuOffLine.Name = "mnuOffLine";
            this.mnuOffLine.Click += new System.EventHandler(this.mnuOffLine_Click);
            this.mnuExitOffLine.Name = "mnuExitOffLine";
            this.mnuExitOffLine.Click += new System.EventHandler(this.mnuExitOffLine_Click);
            this.mnuSep1.Name = "mnuSep1";
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // mnuMonitoring
            // 
            this.mnuMonitoring.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStart,
            this.mnuStop});
            this.mnuMonitoring.Name = "mnuMonitoring";
            this.mnuStart.Name = "mnuStart";
            this.mnuStart.Click += new System.EventHandler(this.mnuStart_Click);
            this.mnuStop.Name = "mnuStop";
            this.mnuStop.Click += new System.EventHandler(this.mnuStop_Click);
            // 
            // mnuProtection
            // 
            this.mnuProtection.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReadHP,
            this.mnuWriteHP,
            this.mnuFactoryReset,
            this.mnuSep2,
            this.mnuCurveLoad,
            this.mnuCurveSave,
            this.mnuCurveUndo});
            this.mnuProtection.Name = "mnuProtection";
            this.mnuReadHP.Name = "mnuReadHP";
            this.mnuReadHP.Click += new System.EventHandler(this.mnuReadHP_Click);
            this.mnuWriteHP.Name = "mnuWriteHP";
            this.mnuWriteHP.Click += new System.EventHandler(this.mnuWriteHP_Click);
            this.mnuFactoryReset.Name = "mnuFactoryReset";
            this.mnuFactoryReset.Click += new System.EventHandler(this.mnuFactoryReset_Click);
            this.mnuSep2.Name = "mnuSep2";
            this.mnuCurveLoad.Name = "mnuCurveLoad";
            this.mnuCurveLoad.Click += new System.EventHandler(this.mnuCurveLoad_Click);
            this.mnuCurveSave.Name = "mnuCurveSave";
            this.mnuCurveSave.Click += new System.EventHandler(this.mnuCurveSave_Click);
            this.mnuCurveUndo.Name = "mnuCurveUndo";
            this.mnuCurveUndo.Click += new System.EventHandler(this.mnuCurveUndo_Click);
            // 
            // mnuService
            // 
            this.mnuService.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuEnergyFlow,
            this.mnuTest,
            this.mnuReport,
            this.mnuClock,
            this.mnuUpgrade,
            this.mnuImpExp,
            this.mnuChangePin});
            this.mnuService.Name = "mnuService";
            this.mnuEnergyFlow.Name = "mnuEnergyFlow";
            this.mnuTest.Name = "mnuTest";
            this.mnuTest.Click += new System.EventHandler(this.mnuTest_Click);
            this.mnuReport.Name = "mnuReport";
            this.mnuReport.Click += new System.EventHandler(this.mnuReport_Click);
            this.mnuClock.Name = "mnuClock";
            this.mnuClock.Click += new System.EventHandler(this.mnuClock_Click);
            this.mnuUpgrade.Name = "mnuUpgrade";
            this.mnuUpgrade.Click += new System.EventHandler(this.mnuUpgrade_Click);
            this.mnuImpExp.Name = "mnuImpExp";
            this.mnuImpExp.Click += new System.EventHandler(this.mnuImpExp_Click);
            this.mnuChangePin.Name = "mnuChangePin";
            this.mnuChangePin.Click += new System.EventHandler(this.mnuChangePin_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuAbout});
            this.mnuHelp.Name = "mnuHelp";
            this.mnuAbout.Name = "mnuAbout";
            this.mnuAbout.Click += new System.EventHandler(this.mnuAbout_Click);
            // 
            // stsMain
            // 
            this.stsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblOperation,
            this.lblMonitoring});
            this.stsMain.Location = new System.Drawing.Point(0, 678);
            this.stsMain.Name = "stsMain";
            this.stsMain.Size = new System.Drawing.Size(1000, 22);
            this.lblOperation.Name = "lblOperation";
            this.lblOperation.Spring = true;
            this.lblOperation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblMonitoring.Name = "lblMonitoring";
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.tblHeader);
            this.pnlHeader.Controls.Add(this.picDevice);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(0, 24);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1000, 120);
            // 
            // tblHeader
            // 
            this.tblHeader.ColumnCount = 4;
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblHeader.Controls.Add(this.lblDeviceName, 0, 0);
            this.tblHeader.SetColumnSpan(this.lblDeviceName, 4);
            this.tblHeader.Controls.Add(this.lblNameCap, 0, 1);
            this.tblHeader.Controls.Add(this.lblName, 1, 1);
            this.tblHeader.Controls.Add(this.lblSNCap, 2, 1);
            this.tblHeader.Controls.Add(this.lblSN, 3, 1);
            this.tblHeader.Controls.Add(this.lblItemCodeCap, 0, 2);
            this.tblHeader.Controls.Add(this.lblItemCode, 1, 2);
            this.tblHeader.Controls.Add(this.lblBrandCap, 2, 2);
            this.tblHeader.Controls.Add(this.lblBrand, 3, 2);
            this.tblHeader.Controls.Add(this.lblPlantCap, 0, 3);
            this.tblHeader.Controls.Add(this.lblPlant, 1, 3);
            this.tblHeader.Controls.Add(this.lblFunctionCap, 2, 3);
            this.tblHeader.Controls.Add(this.lblFunction, 3, 3);
            this.tblHeader.Controls.Add(this.lblObjectCodeCap, 0, 4);
            this.tblHeader.Controls.Add(this.lblObjectCode, 1, 4);
            this.tblHeader.Controls.Add(this.lblFirmware, 2, 4);
            this.tblHeader.SetColumnSpan(this.lblFirmware, 2);
            this.tblHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblHeader.Name = "tblHeader";
            this.tblHeader.RowCount = 5;
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tblHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            // 
            // header labels
            // 
            this.lblDeviceName.Font = new System.Drawing.Font(System.Windows.Forms.Control.DefaultFont, System.Drawing.FontStyle.Bold);
            this.lblDeviceName.Name = "lblDeviceName";
            this.lblNameCap.Name = "lblNameCap";
            this.lblName.Name = "lblName";
            this.lblSNCap.Name = "lblSNCap";
            this.lblSN.Name = "lblSN";
            this.lblItemCodeCap.Name = "lblItemCodeCap";
            this.lblItemCode.Name = "lblItemCode";
            this.lblBrandCap.Name = "lblBrandCap";
            this.lblBrand.Name = "lblBrand";
            this.lblPlantCap.Name = "lblPlantCap";
            this.lblPlant.Name = "lblPlant";
            this.lblFunctionCap.Name = "lblFunctionCap";
            this.lblFunction.Name = "lblFunction";
            this.lblObjectCodeCap.Name = "lblObjectCodeCap";
            this.lblObjectCode.Name = "lblObjectCode";
            this.lblFirmware.Name = "lblFirmware";
            // 
            // picDevice
            // 
            this.picDevice.Dock = System.Windows.Forms.DockStyle.Left;
            this.picDevice.Name = "picDevice";
            this.picDevice.Size = new System.Drawing.Size(120, 120);
            this.picDevice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // pnlContent
            // 
            this.pnlContent.Controls.Add(this.tabMain);
            this.pnlContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlContent.Name = "pnlContent";
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabParams);
            this.tabMain.Controls.Add(this.tabMeasures);
            this.tabMain.Controls.Add(this.tabCurves);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Name = "tabMain";
            // 
            // tabParams
            // 
            this.tabParams.Controls.Add(this.splitParams);
            this.tabParams.Name = "tabParams";
            this.splitParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitParams.Name = "splitParams";
            this.splitParams.Panel1.Controls.Add(this.tvHierarchy);
            this.splitParams.Panel2.Controls.Add(this.grdItems);
            this.splitParams.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitParams.Size = new System.Drawing.Size(992, 500);
            this.splitParams.SplitterDistance = 280;
            this.tvHierarchy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvHierarchy.HideSelection = false;
            this.tvHierarchy.Name = "tvHierarchy";
            this.tvHierarchy.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvHierarchy_AfterSelect);
            // 
            // grdItems
            // 
            this.grdItems.AllowUserToAddRows = false;
            this.grdItems.AllowUserToDeleteRows = false;
            this.grdItems.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdItems.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colCategory,
            this.colText,
            this.colValue});
            this.grdItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdItems.Name = "grdItems";
            this.grdItems.ReadOnly = true;
            this.grdItems.RowHeadersVisible = false;
            this.colCategory.Name = "colCategory";
            this.colText.Name = "colText";
            this.colValue.Name = "colValue";
            // 
            // tabMeasures
            // 
            this.tabMeasures.Controls.Add(this.grdHarmonics);
            this.tabMeasures.Controls.Add(this.lblEnergyFlow);
            this.tabMeasures.Controls.Add(this.lblTemperature);
            this.tabMeasures.Controls.Add(this.lblAlarm);
            this.tabMeasures.Controls.Add(this.lblPreAlarm);
            this.tabMeasures.Controls.Add(this.lblStatus);
            this.tabMeasures.Name = "tabMeasures";
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStatus.Name = "lblStatus";
            this.lblPreAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPreAlarm.Name = "lblPreAlarm";
            this.lblAlarm.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAlarm.Name = "lblAlarm";
            this.lblTemperature.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTemperature.Name = "lblTemperature";
            this.lblEnergyFlow.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblEnergyFlow.Name = "lblEnergyFlow";
            this.grdHarmonics.AllowUserToAddRows = false;
            this.grdHarmonics.AllowUserToDeleteRows = false;
            this.grdHarmonics.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdHarmonics.Name = "grdHarmonics";
            this.grdHarmonics.ReadOnly = true;
            this.grdHarmonics.RowHeadersVisible = false;
            // 
            // tabCurves
            // 
            this.tabCurves.Controls.Add(this.splitCurves);
            this.tabCurves.Name = "tabCurves";
            this.splitCurves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCurves.Name = "splitCurves";
            this.splitCurves.Panel1.Controls.Add(this.grdWorking);
            this.splitCurves.Panel1.Controls.Add(this.lblWarning);
            this.splitCurves.Panel1.Controls.Add(this.lblRefResult);
            this.splitCurves.Panel2.Controls.Add(this.tblCharts);
            this.splitCurves.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitCurves.Size = new System.Drawing.Size(992, 500);
            this.splitCurves.SplitterDistance = 360;
            // 
            // grdWorking
            // 
            this.grdWorking.AllowUserToAddRows = false;
            this.grdWorking.AllowUserToDeleteRows = false;
            this.grdWorking.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdWorking.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colWorkName,
            this.colWorkValue,
            this.colWorkOut});
            this.grdWorking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdWorking.Name = "grdWorking";
            this.grdWorking.RowHeadersVisible = false;
            this.grdWorking.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdWorking_CellValueChanged);
            this.grdWorking.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdWorking_CellDoubleClick);
            this.colWorkName.HeaderText = "";
            this.colWorkName.Name = "colWorkName";
            this.colWorkName.ReadOnly = true;
            this.colWorkValue.Name = "colWorkValue";
            this.colWorkOut.Name = "colWorkOut";
            this.colWorkOut.ReadOnly = true;
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblWarning.ForeColor = System.Drawing.Color.Red;
            this.lblWarning.Name = "lblWarning";
            this.lblRefResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblRefResult.ForeColor = System.Drawing.Color.Blue;
            this.lblRefResult.Name = "lblRefResult";
            // 
            // tblCharts
            // 
            this.tblCharts.ColumnCount = 1;
            this.tblCharts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblCharts.Controls.Add(this.picTC, 0, 0);
            this.tblCharts.Controls.Add(this.picTG, 0, 1);
            this.tblCharts.Controls.Add(this.picIDN, 0, 2);
            this.tblCharts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblCharts.Name = "tblCharts";
            this.tblCharts.RowCount = 3;
            this.tblCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tblCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.tblCharts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.3F));
            this.picTC.BackColor = System.Drawing.Color.White;
            this.picTC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTC.Name = "picTC";
            this.picTC.Paint += new System.Windows.Forms.PaintEventHandler(this.picChart_Paint);
            this.picTC.Resize += new System.EventHandler(this.picChart_Resize);
            this.picTG.BackColor = System.Drawing.Color.White;
            this.picTG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTG.Name = "picTG";
            this.picTG.Paint += new System.Windows.Forms.PaintEventHandler(this.picChart_Paint);
            this.picTG.Resize += new System.EventHandler(this.picChart_Resize);
            this.picIDN.BackColor = System.Drawing.Color.White;
            this.picIDN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picIDN.Name = "picIDN";
            this.picIDN.Paint += new System.Windows.Forms.PaintEventHandler(this.picChart_Paint);
            this.picIDN.Resize += new System.EventHandler(this.picChart_Resize);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlContent);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.stsMain);
            this.Controls.Add(this.menuMain);
            this.MainMenuStrip = this.menuMain;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "PCS";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.menuMain.ResumeLayout(false);
            this.menuMain.PerformLayout();
            this.stsMain.ResumeLayout(false);
            this.stsMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlHeader)).EndInit();
            this.pnlHeader.ResumeLayout(false);
            this.tblHeader.ResumeLayout(false);
            this.tblHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlContent)).EndInit();
            this.pnlContent.ResumeLayout(false);
            this.tabMain.ResumeLayout(false);
            this.tabParams.ResumeLayout(false);
            this.splitParams.Panel1.ResumeLayout(false);
            this.splitParams.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitParams)).EndInit();
            this.splitParams.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
            this.tabMeasures.ResumeLayout(false);
            this.tabMeasures.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdHarmonics)).EndInit();
            this.tabCurves.ResumeLayout(false);
            this.splitCurves.Panel1.ResumeLayout(false);
            this.splitCurves.Panel1.PerformLayout();
            this.splitCurves.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitCurves)).EndInit();
            this.splitCurves.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdWorking)).EndInit();
            this.tblCharts.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picIDN)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuMain;
        private System.Windows.Forms.ToolStripMenuItem mnuDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectDevice;
        private System.Windows.Forms.ToolStripMenuItem mnuOffLine;
        private System.Windows.Forms.ToolStripMenuItem mnuExitOffLine;
        private System.Windows.Forms.ToolStripSeparator mnuSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuExit;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoring;
        private System.Windows.Forms.ToolStripMenuItem mnuStart;
        private System.Windows.Forms.ToolStripMenuItem mnuStop;
        private System.Windows.Forms.ToolStripMenuItem mnuProtection;
        private System.Windows.Forms.ToolStripMenuItem mnuReadHP;
        private System.Windows.Forms.ToolStripMenuItem mnuWriteHP;
        private System.Windows.Forms.ToolStripMenuItem mnuFactoryReset;
        private System.Windows.Forms.ToolStripSeparator mnuSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuCurveLoad;
        private System.Windows.Forms.ToolStripMenuItem mnuCurveSave;
        private System.Windows.Forms.ToolStripMenuItem mnuCurveUndo;
        private System.Windows.Forms.ToolStripMenuItem mnuService;
        private System.Windows.Forms.ToolStripMenuItem mnuEnergyFlow;
        private System.Windows.Forms.ToolStripMenuItem mnuTest;
        private System.Windows.Forms.ToolStripMenuItem mnuReport;
        private System.Windows.Forms.ToolStripMenuItem mnuClock;
        private System.Windows.Forms.ToolStripMenuItem mnuUpgrade;
        private System.Windows.Forms.ToolStripMenuItem mnuImpExp;
        private System.Windows.Forms.ToolStripMenuItem mnuChangePin;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.ToolStripMenuItem mnuAbout;
        private System.Windows.Forms.StatusStrip stsMain;
        private System.Windows.Forms.ToolStripStatusLabel lblOperation;
        private System.Windows.Forms.ToolStripStatusLabel lblMonitoring;
        private DevExpress.XtraEditors.PanelControl pnlHeader;
        private System.Windows.Forms.TableLayoutPanel tblHeader;
        private DevExpress.XtraEditors.LabelControl lblDeviceName;
        private DevExpress.XtraEditors.LabelControl lblNameCap;
        private DevExpress.XtraEditors.LabelControl lblName;
        private DevExpress.XtraEditors.LabelControl lblSNCap;
        private DevExpress.XtraEditors.LabelControl lblSN;
        private DevExpress.XtraEditors.LabelControl lblItemCodeCap;
        private DevExpress.XtraEditors.LabelControl lblItemCode;
        private DevExpress.XtraEditors.LabelControl lblBrandCap;
        private DevExpress.XtraEditors.LabelControl lblBrand;
        private DevExpress.XtraEditors.LabelControl lblPlantCap;
        private DevExpress.XtraEditors.LabelControl lblPlant;
        private DevExpress.XtraEditors.LabelControl lblFunctionCap;
        private DevExpress.XtraEditors.LabelControl lblFunction;
        private DevExpress.XtraEditors.LabelControl lblObjectCodeCap;
        private DevExpress.XtraEditors.LabelControl lblObjectCode;
        private DevExpress.XtraEditors.LabelControl lblFirmware;
        private System.Windows.Forms.PictureBox picDevice;
        private DevExpress.XtraEditors.PanelControl pnlContent;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabParams;
        private System.Windows.Forms.SplitContainer splitParams;
        private System.Windows.Forms.TreeView tvHierarchy;
        private System.Windows.Forms.DataGridView grdItems;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCategory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colText;
        private System.Windows.Forms.DataGridViewTextBoxColumn colValue;
        private System.Windows.Forms.TabPage tabMeasures;
        private System.Windows.Forms.DataGridView grdHarmonics;
        private DevExpress.XtraEditors.LabelControl lblEnergyFlow;
        private DevExpress.XtraEditors.LabelControl lblTemperature;
        private DevExpress.XtraEditors.LabelControl lblAlarm;
        private DevExpress.XtraEditors.LabelControl lblPreAlarm;
        private DevExpress.XtraEditors.LabelControl lblStatus;
        private System.Windows.Forms.TabPage tabCurves;
        private System.Windows.Forms.SplitContainer splitCurves;
        private System.Windows.Forms.DataGridView grdWorking;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn colWorkOut;
        private DevExpress.XtraEditors.LabelControl lblWarning;
        private DevExpress.XtraEditors.LabelControl lblRefResult;
        private System.Windows.Forms.TableLayoutPanel tblCharts;
        private System.Windows.Forms.PictureBox picTC;
        private System.Windows.Forms.PictureBox picTG;
        private System.Windows.Forms.PictureBox picIDN;
    }
}
