// Stand-in for the DevExpress WinForms controls (XtraEditors) that PCS uses: thin subclasses of System.Windows.Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Vertical }
    public enum ImageAlignToText { None, LeftCenter }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// PCS leaves its dialogs to the garbage collector. Under Mono a form that is finalized lets go of its owner,
        /// which lays the owner out on the finalizer thread with fonts that may already be freed (message boxes are
        /// owned by the dialog that shows them). The links are let go here, on the form's own thread, once its
        /// window is gone.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            base.OnHandleDestroyed(e);
            if (RecreatingHandle) return;
            foreach (Form owned in OwnedForms)
                owned.Owner = null;
            Owner = null;
        }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            // The skin gives the text colour, not the parent (some parents are transparent).
            ForeColor = SystemColors.ControlText;
            AutoSize = true;
            ImageAlign = ContentAlignment.MiddleCenter;
            Appearance.ImageChanged += (s, e) => Image = Appearance.Image;
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>Default sizes the label to its text; None keeps the designer's size; Vertical keeps the width and fits the height to the wrapped text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default; FitHeight(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Dock != DockStyle.None || Width <= 0) return;
            Size text = TextRenderer.MeasureText(Text, Font, new Size(Width - Padding.Horizontal, int.MaxValue), TextFormatFlags.WordBreak);
            Height = Math.Max(text.Height + Padding.Vertical, Font.Height);
        }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button owner;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }

        public Image Image { get { return owner.Image; } set { owner.Image = value; } }
        public ImageAlignToText ImageToTextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public ImageLocation Location { get; set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            ForeColor = SystemColors.ControlText;
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }

        public SimpleButtonImageOptions ImageOptions { get; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public new BorderStyles BorderStyle { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>A check box whose EditValue is its checked state (bindable).</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit();
            Properties.Changed += (s, e) =>
            {
                Text = Properties.Caption;
                AutoCheck = !Properties.ReadOnly;
            };
        }

        public RepositoryItemCheckEdit Properties { get; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// A drop-down list of Properties.DataSource showing DisplayMember; EditValue is the ValueMember of
    /// the chosen row, and setting it selects the matching row (none when no row matches).
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private object editValue;
        private bool syncing;
        private readonly List<object> values = new List<object>();

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit();
            Properties.Changed += (s, e) => FillItems();
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set { ChangeEditValue(value); }
        }

        private void ChangeEditValue(object value)
        {
            if (!Equals(value, editValue))
            {
                ChangingEventArgs e = new ChangingEventArgs(value);
                EditValueChanging?.Invoke(this, e);
                if (!e.Cancel)
                {
                    editValue = value;
                    SelectEditValue();
                    EditValueChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
            SelectEditValue();
        }

        private void SelectEditValue()
        {
            syncing = true;
            SelectedIndex = values.FindIndex(v => Equals(v, editValue));
            syncing = false;
        }

        private void FillItems()
        {
            syncing = true;
            BeginUpdate();
            Items.Clear();
            values.Clear();
            foreach (object row in Properties.GetRows())
            {
                values.Add(RepositoryItemLookUpEdit.GetMember(row, Properties.ValueMember));
                Items.Add(Convert.ToString(RepositoryItemLookUpEdit.GetMember(row, Properties.DisplayMember)));
            }
            EndUpdate();
            syncing = false;
            SelectEditValue();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing && SelectedIndex >= 0 && SelectedIndex < values.Count)
                ChangeEditValue(values[SelectedIndex]);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder }
    public enum ButtonPredefines { Ellipsis, Combo }
    public enum SpinStyles { Vertical, Horizontal }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object newValue)
        {
            NewValue = newValue;
        }

        public object NewValue { get; }
    }

    /// <summary>A column of a lookup's data source (Properties.Columns).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public string FieldName { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : ItemCollection<LookUpColumnInfo>
    {
        /// <summary>The column of that field, or null.</summary>
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo c in this)
                    if (c.FieldName == fieldName) return c;
                return null;
            }
        }
    }
}
