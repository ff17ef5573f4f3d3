// Stand-in for the DevExpress editor settings (repository items) that PCS uses: property holders that the grid turns into cells.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor, used as a control's Properties or for a grid cell.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        internal event EventHandler Changed;

        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }

        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>The text a grid cell shows for a value; null leaves it to the grid.</summary>
        internal virtual object FormatValue(object value) { return null; }

        /// <summary>The value typed in a grid cell, as these settings accept it; null leaves it to the grid.</summary>
        internal virtual object ParseValue(object value) { return null; }

        /// <summary>
        /// In this stub BeginInit and EndInit do nothing. In DevExpress they bracket initialization
        /// so that change notifications wait until EndInit. Here, every setter that calls OnChanged
        /// raises Changed at once, even while the designer is still initializing.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public bool WordWrap { get; set; } = true;
    }

    /// <summary>A whole-number or decimal value kept between MinValue and MaxValue.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MinValue { get; set; }
        public decimal MaxValue { get; set; }
        public bool IsFloatValue { get; set; } = true;
        public SpinStyles SpinStyle { get; set; }

        internal override object ParseValue(object value)
        {
            decimal d;
            if (!decimal.TryParse(Convert.ToString(value), out d)) return null;
            if (!IsFloatValue) d = Math.Round(d);
            if (MinValue != 0 || MaxValue != 0) d = Math.Min(MaxValue, Math.Max(MinValue, d));
            return d;
        }
    }

    /// <summary>A list of DataSource rows showing DisplayMember and giving ValueMember.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object dataSource;
        private string displayMember = "";
        private string valueMember = "";

        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; }
        public int PopupWidth { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowLines { get; set; }
        public int DropDownRows { get; set; } = 7;

        /// <summary>
        /// ForceInitialize does nothing in this stub, while in DevExpress it finishes initializing
        /// the editor at once. Here the drop-down is refilled by the setters that raise Changed.
        /// </summary>
        public void ForceInitialize() { }

        /// <summary>One column per field of the data source's rows.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            if (dataSource == null) return;
            foreach (PropertyDescriptor pd in ListBindingHelper.GetListItemProperties(dataSource))
                Columns.Add(new LookUpColumnInfo(pd.Name));
        }

        internal IEnumerable GetRows()
        {
            return dataSource == null ? new object[0] : (ListBindingHelper.GetList(dataSource) as IEnumerable ?? new object[0]);
        }

        internal static object GetMember(object row, string member)
        {
            if (string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        /// <summary>The DisplayMember of the row whose ValueMember equals value.</summary>
        internal override object FormatValue(object value)
        {
            foreach (object row in GetRows())
                if (Equals(GetMember(row, valueMember), value)) return Convert.ToString(GetMember(row, displayMember));
            return "";
        }

        /// <summary>The ValueMember of the row whose DisplayMember is the text.</summary>
        internal override object ParseValue(object value)
        {
            foreach (object row in GetRows())
                if (Convert.ToString(GetMember(row, displayMember)) == Convert.ToString(value)) return GetMember(row, valueMember);
            return null;
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit { }
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit { }
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemPopupContainerEdit : RepositoryItemButtonEdit
    {
        public bool CloseOnOuterMouseClick { get; set; } = true;
    }

    public class RepositoryItemImageEdit : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
        public Size PopupFormSize { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem { }
    public class RepositoryItemRadioGroup : RepositoryItem { }
    public class RepositoryItemProgressBar : RepositoryItem { }
    public class RepositoryItemTrackBar : RepositoryItem { }
}
