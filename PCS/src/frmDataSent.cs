/*
 * Shows the protection settings of the working curve in a modal confirmation dialog and reports
 * the user's choice through DialogResult. One BindingSource feeds every control: presence flags of
 * the curve show or hide each row, output properties supply the formatted values, and enabled
 * flags drive the check boxes. The host calls LoadData to point that source at the working curve
 * and then shows the form. The other IAppForm members do nothing or return true.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calravia.ModBusLibrary;
using PCSMakeCurve;

namespace PCS
{
    /// <summary>
    /// Read-only confirmation dialog: every check box is ReadOnly and every value label is one-way
    /// bound, so nothing here edits the curve; the caller reads only DialogResult.
    /// </summary>
    public class frmDataSent : DevExpress.XtraEditors.XtraForm, PCS.IAppForm
    {
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private DevExpress.XtraEditors.SimpleButton cmdCancel;
        private DevExpress.XtraEditors.SimpleButton cmdOk;
        private DevExpress.XtraEditors.LabelControl lblHelp;
        /// <summary>
        /// Every binding in InitializeComponent reads through this one source, so assigning its
        /// DataSource in LoadData refreshes all rows at once.
        /// </summary>
        private System.Windows.Forms.BindingSource cMakeCurveBindingSource;
        /// <summary>
        /// Grid of eleven rows: rows 0 to 5 hold one protection each at 24 px, row 6 is a 5 px gap,
        /// rows 7 to 9 hold the memory and I²t flags, and the last row takes the leftover height.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableMakeCurveDebugINS;
        private DevExpress.XtraEditors.LabelControl labelControl40;
        private DevExpress.XtraEditors.LabelControl labelControl41;
        private DevExpress.XtraEditors.LabelControl labelControl42;
        private DevExpress.XtraEditors.LabelControl labelControl43;
        private DevExpress.XtraEditors.LabelControl labelControl44;
        private DevExpress.XtraEditors.LabelControl labelControl45;
        private DevExpress.XtraEditors.LabelControl labelControl49;
        private DevExpress.XtraEditors.LabelControl labelControl50;
        private DevExpress.XtraEditors.LabelControl labelControl51;
        private DevExpress.XtraEditors.LabelControl labelControl53;
        private DevExpress.XtraEditors.LabelControl labelControl54;
        private DevExpress.XtraEditors.LabelControl labelControl55;
        private DevExpress.XtraEditors.LabelControl labelControl57;
        private DevExpress.XtraEditors.CheckEdit checkEdit4;
        private DevExpress.XtraEditors.LabelControl labelControl58;
        private DevExpress.XtraEditors.LabelControl lblIDN;
        private DevExpress.XtraEditors.LabelControl lblIG;
        private DevExpress.XtraEditors.LabelControl lblTDN;
        private DevExpress.XtraEditors.LabelControl labelControl65;
        private DevExpress.XtraEditors.LabelControl lblIDNValue;
        private DevExpress.XtraEditors.LabelControl lblIGValue;
        private DevExpress.XtraEditors.LabelControl lblTDNValue;
        private DevExpress.XtraEditors.LabelControl labelControl69;
        private DevExpress.XtraEditors.CheckEdit checkEdit7;
        private DevExpress.XtraEditors.CheckEdit checkEdit8;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraEditors.CheckEdit checkEdit3;
        private DevExpress.XtraEditors.CheckEdit checkEdit2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit5;
        private DevExpress.XtraEditors.CheckEdit checkEdit6;
        private DevExpress.XtraEditors.CheckEdit checkEdit9;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// Owns the binding source, which Dispose releases through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public frmDataSent()
        {
            // Must run before the caption assignments below, because it creates the controls they
            // write to and sets the designer text they overwrite.
            InitializeComponent();

            // The title and help text come from resources, so the designer's help sentence is not
            // what the user sees.
            this.Text = PCS.Properties.Resources.IDS_FRMDATASENT_TEXT;
            lblHelp.Text = PCS.Properties.Resources.IDS_FRMDATASENT_HELP;

            // Button captions also come from resources, replacing the designer's "Ok" and
            // "Annulla".
            cmdOk.Text = PCS.Properties.Resources.IDS_FRMDATASENT_OK;
            cmdCancel.Text = PCS.Properties.Resources.IDS_FRMDATASENT_CANCEL;
            // These captions are set after InitializeComponent so they replace the designer text;
            // the I²t suffix is appended in code and is not part of the resource strings.
            labelControl2.Text = PCS.Properties.Resources.IDS_FRMMAIN_LABELCONTROL19_TEXT + " " + PCS.Properties.Resources.IDS_FRMMAIN_LABELCONTROL19MEM_TEXT;
            labelControl3.Text = PCS.Properties.Resources.IDS_FRMMAIN_LABELCONTROL12_TEXT + " I²t=k";
            labelControl4.Text = PCS.Properties.Resources.IDS_FRMMAIN_LABELCONTROL28_TEXT + " I²t=k";
        }

        /// <summary>
        /// Intentionally does nothing; this dialog does not react to action results.
        /// </summary>
        public void ActionCompleted(cCommon.enRunAction Action, cCommon.enActionResult ActionResult, Dictionary<cCommon.enTypeObject, object> ObjectResult)
        {
            return;
        }

        public void LoadData(cCommon.enLoadDataFunction Action)
        {
            // The binding source starts typed to CMakeCurve only for the designer; the shown
            // values, enabled flags and row visibility come from the working curve assigned here,
            // so LoadData must run before the form is shown or every bound label keeps its "TRMIN"
            // placeholder.
            this.cMakeCurveBindingSource.DataSource = cCommon.AppController.CMakeCurveWorking;
        }

        /// <summary>
        /// Always reports success, so the host never blocks this form from running an action.
        /// </summary>
        public bool RunAction(cCommon.enRunAction Action, Dictionary<cCommon.enTypeObject, object> ObjectSend)
        {
            //Tutto ok
            return true;
        }

        /// <summary>
        /// Progress updates are ignored; the dialog shows no progress.
        /// </summary>
        public void SetOperation(int Percentage, string Message)
        {
            return;
        }

        /// <summary>
        /// Closing with OK is the confirmation the caller acts on.
        /// </summary>
        private void cmdOk_Click(object sender, EventArgs e)
        {
            // The OK button has no DialogResult set in the designer, so the handler sets it;
            // because the button is the form's AcceptButton, Enter also reaches this handler.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancel is also the form's CancelButton, so Escape takes this same path.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Disposes the container that owns the binding source.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose container was never created; controls placed on
            // the form are released by base.Dispose in either case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Format strings on the Text bindings turn numbers into captions: for a numeric value, "0
        /// A" shows 250.4 as "250 A" and "0.00 s" shows 1.5 as "1.50 s", while N_OUT is bound with
        /// no format. The MEM_T_IN and I2T_TC_IN check boxes and their captions have no Visible
        /// binding and stay shown. The I2T_TG_IN check box and its caption follow
        /// EarthFaultEnabled_IN rather than a presence flag.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDataSent));
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableMakeCurveDebugINS = new System.Windows.Forms.TableLayoutPanel();
            this.labelControl40 = new DevExpress.XtraEditors.LabelControl();
            this.cMakeCurveBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelControl41 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl42 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl43 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl44 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl45 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl49 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl50 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl51 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl53 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl54 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl55 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl57 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl58 = new DevExpress.XtraEditors.LabelControl();
            this.lblIG = new DevExpress.XtraEditors.LabelControl();
            this.lblIGValue = new DevExpress.XtraEditors.LabelControl();
            this.labelControl65 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl69 = new DevExpress.XtraEditors.LabelControl();
            this.lblTDNValue = new DevExpress.XtraEditors.LabelControl();
            this.lblTDN = new DevExpress.XtraEditors.LabelControl();
            this.lblIDNValue = new DevExpress.XtraEditors.LabelControl();
            this.lblIDN = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit4 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit7 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit8 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit2 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit3 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit5 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit6 = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit9 = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cmdOk = new DevExpress.XtraEditors.SimpleButton();
            this.cmdCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lblHelp = new DevExpress.XtraEditors.LabelControl();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableMakeCurveDebugINS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cMakeCurveBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 236F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 324F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblHelp, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 52F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(560, 323);
            this.tableLayoutPanel2.TabIndex = 21;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel2.SetColumnSpan(this.tableLayoutPanel3, 2);
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.tableMakeCurveDebugINS, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.cmdOk, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.cmdCancel, 2, 3);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.ForeColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(-141, 52);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 4;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 223F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 42F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(560, 271);
            this.tableLayoutPanel3.TabIndex = 17;
            // 
            // tableMakeCurveDebugINS
            // 
            this.tableMakeCurveDebugINS.ColumnCount = 8;
            this.tableLayoutPanel3.SetColumnSpan(this.tableMakeCurveDebugINS, 4);
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 48F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 66F));
            this.tableMakeCurveDebugINS.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl40, 3, 0);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl41, 3, 1);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl42, 3, 2);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl43, 5, 2);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl44, 5, 0);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl45, 5, 1);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl49, 4, 0);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl50, 4, 1);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl51, 4, 2);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl53, 6, 0);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl54, 6, 1);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl55, 6, 2);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl57, 3, 3);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl58, 4, 3);
            this.tableMakeCurveDebugINS.Controls.Add(this.lblIG, 3, 4);
            this.tableMakeCurveDebugINS.Controls.Add(this.lblIGValue, 4, 4);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl65, 5, 4);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl69, 6, 4);
            this.tableMakeCurveDebugINS.Controls.Add(this.lblTDNValue, 6, 5);
            this.tableMakeCurveDebugINS.Controls.Add(this.lblTDN, 5, 5);
            this.tableMakeCurveDebugINS.Controls.Add(this.lblIDNValue, 4, 5);
            this.tableMakeCurveDebugINS.Controls.Add(this.lblIDN, 3, 5);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl1, 5, 3);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit4, 2, 0);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit7, 2, 1);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit8, 2, 2);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit1, 2, 3);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit2, 2, 4);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit3, 2, 5);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit5, 2, 7);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit6, 2, 8);
            this.tableMakeCurveDebugINS.Controls.Add(this.checkEdit9, 2, 9);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl4, 3, 9);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl2, 3, 7);
            this.tableMakeCurveDebugINS.Controls.Add(this.labelControl3, 3, 8);
            this.tableMakeCurveDebugINS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMakeCurveDebugINS.Location = new System.Drawing.Point(0, 2);
            this.tableMakeCurveDebugINS.Margin = new System.Windows.Forms.Padding(0);
            this.tableMakeCurveDebugINS.Name = "tableMakeCurveDebugINS";
            this.tableMakeCurveDebugINS.RowCount = 11;
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 5F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableMakeCurveDebugINS.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMakeCurveDebugINS.Size = new System.Drawing.Size(560, 223);
            this.tableMakeCurveDebugINS.TabIndex = 24;
            // 
            // labelControl40
            // 
            this.labelControl40.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl40.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl40.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl40.Appearance.Options.UseBackColor = true;
            this.labelControl40.Appearance.Options.UseFont = true;
            this.labelControl40.Appearance.Options.UseForeColor = true;
            this.labelControl40.Appearance.Options.UseTextOptions = true;
            this.labelControl40.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl40.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "ThermalPresence_IN", true));
            this.labelControl40.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl40.Location = new System.Drawing.Point(188, 0);
            this.labelControl40.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl40.Name = "labelControl40";
            this.labelControl40.Size = new System.Drawing.Size(48, 24);
            this.labelControl40.TabIndex = 3;
            this.labelControl40.Text = "Ir (A)";
            // 
            // cMakeCurveBindingSource
            // 
            this.cMakeCurveBindingSource.DataSource = typeof(PCSMakeCurve.CMakeCurve);
            // 
            // labelControl41
            // 
            this.labelControl41.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl41.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl41.Appearance.Options.UseFont = true;
            this.labelControl41.Appearance.Options.UseForeColor = true;
            this.labelControl41.Appearance.Options.UseTextOptions = true;
            this.labelControl41.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl41.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "MagneticPresence_IN", true));
            this.labelControl41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl41.Location = new System.Drawing.Point(188, 24);
            this.labelControl41.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl41.Name = "labelControl41";
            this.labelControl41.Size = new System.Drawing.Size(48, 24);
            this.labelControl41.TabIndex = 3;
            this.labelControl41.Text = "Isd (A)";
            // 
            // labelControl42
            // 
            this.labelControl42.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl42.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl42.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl42.Appearance.Options.UseBackColor = true;
            this.labelControl42.Appearance.Options.UseFont = true;
            this.labelControl42.Appearance.Options.UseForeColor = true;
            this.labelControl42.Appearance.Options.UseTextOptions = true;
            this.labelControl42.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl42.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "IstantPresence_IN", true));
            this.labelControl42.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl42.Location = new System.Drawing.Point(188, 48);
            this.labelControl42.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl42.Name = "labelControl42";
            this.labelControl42.Size = new System.Drawing.Size(48, 24);
            this.labelControl42.TabIndex = 3;
            this.labelControl42.Text = "Ii (A)";
            // 
            // labelControl43
            // 
            this.labelControl43.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl43.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl43.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl43.Appearance.Options.UseBackColor = true;
            this.labelControl43.Appearance.Options.UseFont = true;
            this.labelControl43.Appearance.Options.UseForeColor = true;
            this.labelControl43.Appearance.Options.UseTextOptions = true;
            this.labelControl43.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl43.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "IstantPresence_IN", true));
            this.labelControl43.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl43.Location = new System.Drawing.Point(306, 48);
            this.labelControl43.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl43.Name = "labelControl43";
            this.labelControl43.Size = new System.Drawing.Size(45, 24);
            this.labelControl43.TabIndex = 3;
            this.labelControl43.Text = "Ti (s)";
            // 
            // labelControl44
            // 
            this.labelControl44.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl44.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl44.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl44.Appearance.Options.UseBackColor = true;
            this.labelControl44.Appearance.Options.UseFont = true;
            this.labelControl44.Appearance.Options.UseForeColor = true;
            this.labelControl44.Appearance.Options.UseTextOptions = true;
            this.labelControl44.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl44.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "ThermalPresence_IN", true));
            this.labelControl44.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl44.Location = new System.Drawing.Point(306, 0);
            this.labelControl44.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl44.Name = "labelControl44";
            this.labelControl44.Size = new System.Drawing.Size(45, 24);
            this.labelControl44.TabIndex = 3;
            this.labelControl44.Text = "Tr (s)";
            // 
            // labelControl45
            // 
            this.labelControl45.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl45.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl45.Appearance.Options.UseFont = true;
            this.labelControl45.Appearance.Options.UseForeColor = true;
            this.labelControl45.Appearance.Options.UseTextOptions = true;
            this.labelControl45.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl45.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "MagneticPresence_IN", true));
            this.labelControl45.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl45.Location = new System.Drawing.Point(306, 24);
            this.labelControl45.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl45.Name = "labelControl45";
            this.labelControl45.Size = new System.Drawing.Size(45, 24);
            this.labelControl45.TabIndex = 3;
            this.labelControl45.Text = "Tsd (s)";
            // 
            // labelControl49
            // 
            this.labelControl49.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl49.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl49.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl49.Appearance.Options.UseBackColor = true;
            this.labelControl49.Appearance.Options.UseFont = true;
            this.labelControl49.Appearance.Options.UseForeColor = true;
            this.labelControl49.Appearance.Options.UseTextOptions = true;
            this.labelControl49.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl49.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "Ir_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0 A"));
            this.labelControl49.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "ThermalPresence_IN", true));
            this.labelControl49.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl49.Location = new System.Drawing.Point(236, 0);
            this.labelControl49.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl49.Name = "labelControl49";
            this.labelControl49.Size = new System.Drawing.Size(70, 24);
            this.labelControl49.TabIndex = 1;
            this.labelControl49.Text = "TRMIN";
            // 
            // labelControl50
            // 
            this.labelControl50.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl50.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl50.Appearance.Options.UseFont = true;
            this.labelControl50.Appearance.Options.UseForeColor = true;
            this.labelControl50.Appearance.Options.UseTextOptions = true;
            this.labelControl50.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl50.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "Im_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0 A"));
            this.labelControl50.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "MagneticPresence_IN", true));
            this.labelControl50.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl50.Location = new System.Drawing.Point(236, 24);
            this.labelControl50.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl50.Name = "labelControl50";
            this.labelControl50.Size = new System.Drawing.Size(70, 24);
            this.labelControl50.TabIndex = 1;
            this.labelControl50.Text = "TRMIN";
            // 
            // labelControl51
            // 
            this.labelControl51.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl51.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl51.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl51.Appearance.Options.UseBackColor = true;
            this.labelControl51.Appearance.Options.UseFont = true;
            this.labelControl51.Appearance.Options.UseForeColor = true;
            this.labelControl51.Appearance.Options.UseTextOptions = true;
            this.labelControl51.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl51.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "Ii_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0 A"));
            this.labelControl51.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "IstantPresence_IN", true));
            this.labelControl51.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl51.Location = new System.Drawing.Point(236, 48);
            this.labelControl51.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl51.Name = "labelControl51";
            this.labelControl51.Size = new System.Drawing.Size(70, 24);
            this.labelControl51.TabIndex = 1;
            this.labelControl51.Text = "TRMIN";
            // 
            // labelControl53
            // 
            this.labelControl53.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl53.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl53.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl53.Appearance.Options.UseBackColor = true;
            this.labelControl53.Appearance.Options.UseFont = true;
            this.labelControl53.Appearance.Options.UseForeColor = true;
            this.labelControl53.Appearance.Options.UseTextOptions = true;
            this.labelControl53.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl53.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "Tr_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00 s"));
            this.labelControl53.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "ThermalPresence_IN", true));
            this.labelControl53.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl53.Location = new System.Drawing.Point(351, 0);
            this.labelControl53.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl53.Name = "labelControl53";
            this.labelControl53.Size = new System.Drawing.Size(66, 24);
            this.labelControl53.TabIndex = 1;
            this.labelControl53.Text = "TRMIN";
            // 
            // labelControl54
            // 
            this.labelControl54.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl54.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl54.Appearance.Options.UseFont = true;
            this.labelControl54.Appearance.Options.UseForeColor = true;
            this.labelControl54.Appearance.Options.UseTextOptions = true;
            this.labelControl54.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl54.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "Tm_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00 s"));
            this.labelControl54.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "MagneticPresence_IN", true));
            this.labelControl54.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl54.Location = new System.Drawing.Point(351, 24);
            this.labelControl54.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl54.Name = "labelControl54";
            this.labelControl54.Size = new System.Drawing.Size(66, 24);
            this.labelControl54.TabIndex = 1;
            this.labelControl54.Text = "TRMIN";
            // 
            // labelControl55
            // 
            this.labelControl55.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl55.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl55.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl55.Appearance.Options.UseBackColor = true;
            this.labelControl55.Appearance.Options.UseFont = true;
            this.labelControl55.Appearance.Options.UseForeColor = true;
            this.labelControl55.Appearance.Options.UseTextOptions = true;
            this.labelControl55.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl55.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "Ti_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00 s"));
            this.labelControl55.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "IstantPresence_IN", true));
            this.labelControl55.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl55.Location = new System.Drawing.Point(351, 48);
            this.labelControl55.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl55.Name = "labelControl55";
            this.labelControl55.Size = new System.Drawing.Size(66, 24);
            this.labelControl55.TabIndex = 1;
            this.labelControl55.Text = "TRMIN";
            // 
            // labelControl57
            // 
            this.labelControl57.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl57.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl57.Appearance.Options.UseFont = true;
            this.labelControl57.Appearance.Options.UseForeColor = true;
            this.labelControl57.Appearance.Options.UseTextOptions = true;
            this.labelControl57.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl57.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "NeutralPresence_IN", true));
            this.labelControl57.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl57.Location = new System.Drawing.Point(188, 72);
            this.labelControl57.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl57.Name = "labelControl57";
            this.labelControl57.Size = new System.Drawing.Size(48, 24);
            this.labelControl57.TabIndex = 3;
            this.labelControl57.Text = "N (%)";
            // 
            // labelControl58
            // 
            this.labelControl58.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl58.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl58.Appearance.Options.UseFont = true;
            this.labelControl58.Appearance.Options.UseForeColor = true;
            this.labelControl58.Appearance.Options.UseTextOptions = true;
            this.labelControl58.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl58.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "N_OUT", true));
            this.labelControl58.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "NeutralPresence_IN", true));
            this.labelControl58.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl58.Location = new System.Drawing.Point(236, 72);
            this.labelControl58.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl58.Name = "labelControl58";
            this.labelControl58.Size = new System.Drawing.Size(70, 24);
            this.labelControl58.TabIndex = 1;
            this.labelControl58.Text = "TRMIN";
            // 
            // lblIG
            // 
            this.lblIG.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblIG.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblIG.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblIG.Appearance.Options.UseBackColor = true;
            this.lblIG.Appearance.Options.UseFont = true;
            this.lblIG.Appearance.Options.UseForeColor = true;
            this.lblIG.Appearance.Options.UseTextOptions = true;
            this.lblIG.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIG.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultPresence_IN", true));
            this.lblIG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIG.Location = new System.Drawing.Point(188, 96);
            this.lblIG.Margin = new System.Windows.Forms.Padding(0);
            this.lblIG.Name = "lblIG";
            this.lblIG.Size = new System.Drawing.Size(48, 24);
            this.lblIG.TabIndex = 3;
            this.lblIG.Text = "Ig (A)";
            // 
            // lblIGValue
            // 
            this.lblIGValue.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.lblIGValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblIGValue.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblIGValue.Appearance.Options.UseBackColor = true;
            this.lblIGValue.Appearance.Options.UseFont = true;
            this.lblIGValue.Appearance.Options.UseForeColor = true;
            this.lblIGValue.Appearance.Options.UseTextOptions = true;
            this.lblIGValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIGValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "IG_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0 A"));
            this.lblIGValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultPresence_IN", true));
            this.lblIGValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIGValue.Location = new System.Drawing.Point(236, 96);
            this.lblIGValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblIGValue.Name = "lblIGValue";
            this.lblIGValue.Size = new System.Drawing.Size(70, 24);
            this.lblIGValue.TabIndex = 1;
            this.lblIGValue.Text = "TRMIN";
            // 
            // labelControl65
            // 
            this.labelControl65.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl65.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl65.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl65.Appearance.Options.UseBackColor = true;
            this.labelControl65.Appearance.Options.UseFont = true;
            this.labelControl65.Appearance.Options.UseForeColor = true;
            this.labelControl65.Appearance.Options.UseTextOptions = true;
            this.labelControl65.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl65.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultPresence_IN", true));
            this.labelControl65.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl65.Location = new System.Drawing.Point(306, 96);
            this.labelControl65.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl65.Name = "labelControl65";
            this.labelControl65.Size = new System.Drawing.Size(45, 24);
            this.labelControl65.TabIndex = 3;
            this.labelControl65.Text = "Tg (s)";
            // 
            // labelControl69
            // 
            this.labelControl69.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl69.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl69.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl69.Appearance.Options.UseBackColor = true;
            this.labelControl69.Appearance.Options.UseFont = true;
            this.labelControl69.Appearance.Options.UseForeColor = true;
            this.labelControl69.Appearance.Options.UseTextOptions = true;
            this.labelControl69.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl69.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "TG_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00 s"));
            this.labelControl69.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultPresence_IN", true));
            this.labelControl69.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl69.Location = new System.Drawing.Point(351, 96);
            this.labelControl69.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl69.Name = "labelControl69";
            this.labelControl69.Size = new System.Drawing.Size(66, 24);
            this.labelControl69.TabIndex = 1;
            this.labelControl69.Text = "TRMIN";
            // 
            // lblTDNValue
            // 
            this.lblTDNValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblTDNValue.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTDNValue.Appearance.Options.UseFont = true;
            this.lblTDNValue.Appearance.Options.UseForeColor = true;
            this.lblTDNValue.Appearance.Options.UseTextOptions = true;
            this.lblTDNValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTDNValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "TDN_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00 s"));
            this.lblTDNValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "DiffPresence_IN", true));
            this.lblTDNValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTDNValue.Location = new System.Drawing.Point(351, 120);
            this.lblTDNValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblTDNValue.Name = "lblTDNValue";
            this.lblTDNValue.Size = new System.Drawing.Size(66, 24);
            this.lblTDNValue.TabIndex = 1;
            this.lblTDNValue.Text = "TRMIN";
            // 
            // lblTDN
            // 
            this.lblTDN.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblTDN.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblTDN.Appearance.Options.UseFont = true;
            this.lblTDN.Appearance.Options.UseForeColor = true;
            this.lblTDN.Appearance.Options.UseTextOptions = true;
            this.lblTDN.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblTDN.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "DiffPresence_IN", true));
            this.lblTDN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTDN.Location = new System.Drawing.Point(306, 120);
            this.lblTDN.Margin = new System.Windows.Forms.Padding(0);
            this.lblTDN.Name = "lblTDN";
            this.lblTDN.Size = new System.Drawing.Size(45, 24);
            this.lblTDN.TabIndex = 3;
            this.lblTDN.Text = "TDN (s)";
            // 
            // lblIDNValue
            // 
            this.lblIDNValue.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblIDNValue.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblIDNValue.Appearance.Options.UseFont = true;
            this.lblIDNValue.Appearance.Options.UseForeColor = true;
            this.lblIDNValue.Appearance.Options.UseTextOptions = true;
            this.lblIDNValue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIDNValue.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.cMakeCurveBindingSource, "IDN_OUT", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.00 A"));
            this.lblIDNValue.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "DiffPresence_IN", true));
            this.lblIDNValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIDNValue.Location = new System.Drawing.Point(236, 120);
            this.lblIDNValue.Margin = new System.Windows.Forms.Padding(0);
            this.lblIDNValue.Name = "lblIDNValue";
            this.lblIDNValue.Size = new System.Drawing.Size(70, 24);
            this.lblIDNValue.TabIndex = 1;
            this.lblIDNValue.Text = "TRMIN";
            // 
            // lblIDN
            // 
            this.lblIDN.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblIDN.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblIDN.Appearance.Options.UseFont = true;
            this.lblIDN.Appearance.Options.UseForeColor = true;
            this.lblIDN.Appearance.Options.UseTextOptions = true;
            this.lblIDN.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblIDN.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "DiffPresence_IN", true));
            this.lblIDN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblIDN.Location = new System.Drawing.Point(188, 120);
            this.lblIDN.Margin = new System.Windows.Forms.Padding(0);
            this.lblIDN.Name = "lblIDN";
            this.lblIDN.Size = new System.Drawing.Size(48, 24);
            this.lblIDN.TabIndex = 3;
            this.lblIDN.Text = "IDN (A)";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.tableMakeCurveDebugINS.SetColumnSpan(this.labelControl1, 2);
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl1.Location = new System.Drawing.Point(306, 72);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(111, 24);
            this.labelControl1.TabIndex = 3;
            // 
            // checkEdit4
            // 
            this.checkEdit4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "ThermicEnabled_OUT", true));
            this.checkEdit4.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "ThermalPresence_IN", true));
            this.checkEdit4.Location = new System.Drawing.Point(160, 3);
            this.checkEdit4.Name = "checkEdit4";
            this.checkEdit4.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit4.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit4.Properties.Caption = "";
            this.checkEdit4.Properties.ReadOnly = true;
            this.checkEdit4.Size = new System.Drawing.Size(20, 19);
            this.checkEdit4.TabIndex = 2;
            // 
            // checkEdit7
            // 
            this.checkEdit7.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit7.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "MagneticEnabled_OUT", true));
            this.checkEdit7.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "MagneticPresence_IN", true));
            this.checkEdit7.Location = new System.Drawing.Point(160, 27);
            this.checkEdit7.Name = "checkEdit7";
            this.checkEdit7.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit7.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit7.Properties.Caption = "";
            this.checkEdit7.Properties.ReadOnly = true;
            this.checkEdit7.Size = new System.Drawing.Size(20, 19);
            this.checkEdit7.TabIndex = 2;
            // 
            // checkEdit8
            // 
            this.checkEdit8.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit8.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "InstantEnabled_OUT", true));
            this.checkEdit8.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "IstantPresence_IN", true));
            this.checkEdit8.Location = new System.Drawing.Point(160, 51);
            this.checkEdit8.Name = "checkEdit8";
            this.checkEdit8.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit8.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit8.Properties.Caption = "";
            this.checkEdit8.Properties.ReadOnly = true;
            this.checkEdit8.Size = new System.Drawing.Size(20, 19);
            this.checkEdit8.TabIndex = 2;
            // 
            // checkEdit1
            // 
            this.checkEdit1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "NProtection_OUT", true));
            this.checkEdit1.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "NeutralPresence_IN", true));
            this.checkEdit1.Location = new System.Drawing.Point(160, 75);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit1.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit1.Properties.Caption = "";
            this.checkEdit1.Properties.ReadOnly = true;
            this.checkEdit1.Size = new System.Drawing.Size(20, 19);
            this.checkEdit1.TabIndex = 2;
            // 
            // checkEdit2
            // 
            this.checkEdit2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "EarthFaultEnabled_OUT", true));
            this.checkEdit2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultPresence_IN", true));
            this.checkEdit2.Location = new System.Drawing.Point(160, 99);
            this.checkEdit2.Name = "checkEdit2";
            this.checkEdit2.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit2.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit2.Properties.Caption = "";
            this.checkEdit2.Properties.ReadOnly = true;
            this.checkEdit2.Size = new System.Drawing.Size(20, 19);
            this.checkEdit2.TabIndex = 2;
            // 
            // checkEdit3
            // 
            this.checkEdit3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "IDNProtection_OUT", true));
            this.checkEdit3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "DiffPresence_IN", true));
            this.checkEdit3.Location = new System.Drawing.Point(160, 123);
            this.checkEdit3.Name = "checkEdit3";
            this.checkEdit3.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit3.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit3.Properties.Caption = "";
            this.checkEdit3.Properties.ReadOnly = true;
            this.checkEdit3.Size = new System.Drawing.Size(20, 19);
            this.checkEdit3.TabIndex = 2;
            // 
            // checkEdit5
            // 
            this.checkEdit5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit5.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "MEM_T_IN", true));
            this.checkEdit5.Location = new System.Drawing.Point(160, 152);
            this.checkEdit5.Name = "checkEdit5";
            this.checkEdit5.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit5.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit5.Properties.Caption = "";
            this.checkEdit5.Properties.ReadOnly = true;
            this.checkEdit5.Size = new System.Drawing.Size(20, 19);
            this.checkEdit5.TabIndex = 2;
            // 
            // checkEdit6
            // 
            this.checkEdit6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit6.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "I2T_TC_IN", true));
            this.checkEdit6.Location = new System.Drawing.Point(160, 176);
            this.checkEdit6.Name = "checkEdit6";
            this.checkEdit6.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit6.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit6.Properties.Caption = "";
            this.checkEdit6.Properties.ReadOnly = true;
            this.checkEdit6.Size = new System.Drawing.Size(20, 19);
            this.checkEdit6.TabIndex = 2;
            // 
            // checkEdit9
            // 
            this.checkEdit9.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.checkEdit9.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.cMakeCurveBindingSource, "I2T_TG_IN", true));
            this.checkEdit9.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultEnabled_IN", true));
            this.checkEdit9.Location = new System.Drawing.Point(160, 200);
            this.checkEdit9.Name = "checkEdit9";
            this.checkEdit9.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this.checkEdit9.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit9.Properties.Caption = "";
            this.checkEdit9.Properties.ReadOnly = true;
            this.checkEdit9.Size = new System.Drawing.Size(20, 19);
            this.checkEdit9.TabIndex = 2;
            // 
            // labelControl4
            // 
            this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl4.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl4.Appearance.Options.UseFont = true;
            this.labelControl4.Appearance.Options.UseForeColor = true;
            this.labelControl4.Appearance.Options.UseTextOptions = true;
            this.labelControl4.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tableMakeCurveDebugINS.SetColumnSpan(this.labelControl4, 4);
            this.labelControl4.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.cMakeCurveBindingSource, "EarthFaultEnabled_IN", true));
            this.labelControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl4.Location = new System.Drawing.Point(188, 197);
            this.labelControl4.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(229, 24);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "IG I\"T";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.Appearance.Options.UseForeColor = true;
            this.labelControl2.Appearance.Options.UseTextOptions = true;
            this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tableMakeCurveDebugINS.SetColumnSpan(this.labelControl2, 4);
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl2.Location = new System.Drawing.Point(188, 149);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(229, 24);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "MEM T";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl3.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl3.Appearance.Options.UseBackColor = true;
            this.labelControl3.Appearance.Options.UseFont = true;
            this.labelControl3.Appearance.Options.UseForeColor = true;
            this.labelControl3.Appearance.Options.UseTextOptions = true;
            this.labelControl3.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.tableMakeCurveDebugINS.SetColumnSpan(this.labelControl3, 4);
            this.labelControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl3.Location = new System.Drawing.Point(188, 173);
            this.labelControl3.Margin = new System.Windows.Forms.Padding(0);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(229, 24);
            this.labelControl3.TabIndex = 1;
            this.labelControl3.Text = "TR I2T";
            // 
            // cmdOk
            // 
            this.cmdOk.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdOk.ImageOptions.Image = global::PCS.Properties.Resources.OK;
            this.cmdOk.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdOk.ImageOptions.ImageToTextIndent = 20;
            this.cmdOk.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdOk.Location = new System.Drawing.Point(148, 233);
            this.cmdOk.Name = "cmdOk";
            this.cmdOk.Size = new System.Drawing.Size(124, 33);
            this.cmdOk.TabIndex = 23;
            this.cmdOk.Text = "Ok";
            this.cmdOk.Click += new System.EventHandler(this.cmdOk_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdCancel.ImageOptions.Image = global::PCS.Properties.Resources.close1;
            this.cmdCancel.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.cmdCancel.ImageOptions.ImageToTextIndent = 20;
            this.cmdCancel.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.cmdCancel.Location = new System.Drawing.Point(288, 233);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(124, 33);
            this.cmdCancel.TabIndex = 23;
            this.cmdCancel.Text = "Annulla";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // lblHelp
            // 
            this.lblHelp.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F);
            this.lblHelp.Appearance.Options.UseFont = true;
            this.lblHelp.Appearance.Options.UseTextOptions = true;
            this.lblHelp.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblHelp.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.tableLayoutPanel2.SetColumnSpan(this.lblHelp, 4);
            this.lblHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHelp.Location = new System.Drawing.Point(0, 0);
            this.lblHelp.Margin = new System.Windows.Forms.Padding(0);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Padding = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.lblHelp.Size = new System.Drawing.Size(278, 52);
            this.lblHelp.TabIndex = 22;
            this.lblHelp.Text = "Enter the alphanumeric password for the selected user";
            // 
            // frmDataSent
            // 
            this.AcceptButton = this.cmdOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(560, 323);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "Office 2010 Black";
            this.Name = "frmDataSent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "frmDataSent";
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableMakeCurveDebugINS.ResumeLayout(false);
            this.tableMakeCurveDebugINS.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cMakeCurveBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit7.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit9.Properties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
