// Stand-in for the DevExpress grid that PCS uses: a DataGridView that shows the rows of its DataSource through its GridView.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControlNavigator
    {
        public string AccessibleName { get; set; }
    }

    /// <summary>
    /// Shows the rows of DataSource in the columns of MainView; each cell gets the editor that the
    /// view's CustomRowCellEdit gives it (a list for a lookup, a text box otherwise).
    /// </summary>
    public class GridControl : DataGridView
    {
        private BaseView mainView;

        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            EditMode = DataGridViewEditMode.EditOnEnter;
        }

        public GridControlNavigator EmbeddedNavigator { get; } = new GridControlNavigator();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public ItemCollection<RepositoryItem> RepositoryItems { get; } = new ItemCollection<RepositoryItem>();
        public ItemCollection<BaseView> ViewCollection { get; } = new ItemCollection<BaseView>();

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value == null) return;
                if (value.GridControl != this) value.GridControl = this;
                else value.Attach();
            }
        }

        private GridView View { get { return mainView as GridView; } }

        /// <summary>
        /// The view's options are copied into the grid only when its handle is created, so later
        /// changes to OptionsView or RowHeight have no effect here, while DevExpress applies them
        /// at once; EnableAppearanceEvenRow/OddRow, the appearances, ShowGroupPanel and the line
        /// options are never read.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (View == null) return;
            ColumnHeadersVisible = View.OptionsView.ShowColumnHeaders;
            RowHeadersVisible = View.OptionsView.ShowIndicator;
            if (View.RowHeight > 0) RowTemplate.Height = View.RowHeight;
            if (View.OptionsView.RowAutoHeight) AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
        }

        /// <summary>The editor settings of a cell, from the view's CustomRowCellEdit.</summary>
        internal RepositoryItem GetCellEdit(int rowIndex, int columnIndex)
        {
            GridColumn col = columnIndex < 0 ? null : Columns[columnIndex] as GridColumn;
            return View == null || col == null || rowIndex < 0 ? null : View.GetRowCellEdit(rowIndex, col);
        }

        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            GridColumn col = Columns[e.ColumnIndex] as GridColumn;
            RepositoryItem item = GetCellEdit(e.RowIndex, e.ColumnIndex);
            if (col != null && (!col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly || (item != null && item.ReadOnly))) e.Cancel = true;
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            // A value the bound field cannot take leaves the cell as it was, without a message box.
            e.ThrowException = false;
            base.OnDataError(false, e);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// Only AllowEdit and ReadOnly have any effect in this stub, and only when a cell begins
    /// editing; DevExpress also honours the sorting, moving, sizing and incremental-search options.
    /// </summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowMoveToCustomizationForm { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>A column showing the field FieldName of each row; hidden until Visible is set.</summary>
    public class GridColumn : DataGridViewTextBoxColumn
    {
        public GridColumn() { Visible = false; CellTemplate = new GridCell(); }

        public string FieldName { get { return DataPropertyName; } set { DataPropertyName = value; } }
        /// <summary>
        /// Unlike DevExpress, where a VisibleIndex of -1 hides the column and a non-negative one
        /// shows it, this value is only stored here; whether the column is shown depends on Visible
        /// alone.
        /// </summary>
        public int VisibleIndex { get; set; } = -1;
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }

    /// <summary>
    /// A text cell shown and parsed by the editor settings that CustomRowCellEdit gives it; a lookup
    /// edits with a drop-down list of its DisplayMember texts.
    /// </summary>
    internal class GridCell : DataGridViewTextBoxCell
    {
        private RepositoryItem GetItem(int rowIndex)
        {
            GridControl grid = DataGridView as GridControl;
            return grid == null ? null : grid.GetCellEdit(rowIndex, ColumnIndex);
        }

        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
        {
            RepositoryItem item = GetItem(rowIndex);
            RepositoryItemMemoEdit memo = item as RepositoryItemMemoEdit;
            if (memo != null && memo.WordWrap) cellStyle.WrapMode = DataGridViewTriState.True;
            object text = item == null ? null : item.FormatValue(value);
            return text ?? base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
        }

        public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, TypeConverter formattedValueTypeConverter, TypeConverter valueTypeConverter)
        {
            RepositoryItem item = GetItem(RowIndex);
            object value = item == null ? null : item.ParseValue(formattedValue);
            if (value == null) return base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            // Converted to the type of the bound field.
            object row = DataGridView.Rows[RowIndex].DataBoundItem;
            PropertyDescriptor pd = row == null ? null : TypeDescriptor.GetProperties(row).Find(OwningColumn.DataPropertyName, true);
            Type type = pd != null ? pd.PropertyType : (ValueType ?? typeof(object));
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type == typeof(object) ? value : Convert.ChangeType(value, type);
        }

        public override Type EditType { get { return GetItem(RowIndex) is RepositoryItemLookUpEdit ? typeof(DataGridViewComboBoxEditingControl) : base.EditType; } }

        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
        {
            ComboBox combo = DataGridView.EditingControl as ComboBox;
            RepositoryItemLookUpEdit lookUp = GetItem(rowIndex) as RepositoryItemLookUpEdit;
            if (combo == null || lookUp == null)
            {
                base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
                return;
            }
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.MaxDropDownItems = Math.Max(1, lookUp.DropDownRows);
            combo.Items.Clear();
            foreach (object row in lookUp.GetRows())
                combo.Items.Add(Convert.ToString(RepositoryItemLookUpEdit.GetMember(row, lookUp.DisplayMember)));
            combo.SelectedItem = initialFormattedValue;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways }
    public enum ShowFilterPanelMode { Default, Never }

    /// <summary>A way of showing a GridControl's rows.</summary>
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                if (value == null) return;
                if (value.MainView == null) value.MainView = this;
                else Attach();
            }
        }

        /// <summary>Puts the view's columns into its GridControl.</summary>
        internal virtual void Attach() { }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, while DevExpress holds back updates to
        /// the view until EndInit.
        /// </summary>
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public bool ShowColumnHeaders { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column) { RowHandle = rowHandle; Column = column; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class GridColumnCollection : ItemCollection<GridColumn>
    {
        private readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            view.Attach();
        }
    }

    /// <summary>Rows of the GridControl's DataSource in Columns.</summary>
    public class GridView : BaseView
    {
        public GridView() { Columns = new GridColumnCollection(this); }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridColumnCollection Columns { get; }
        public string GroupFormat { get; set; }
        public int GroupRowHeight { get; set; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public int RowHeight { get; set; }

        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        public object DataSource { get { return GridControl == null ? null : GridControl.DataSource; } }

        /// <summary>The data row shown at that row, or null.</summary>
        public object GetRow(int rowHandle)
        {
            IList list = GridControl == null ? null : ListBindingHelper.GetList(GridControl.DataSource, GridControl.DataMember) as IList;
            // The handle is used directly as an index into the bound list, so it matches
            // DevExpress row handles only while the view is neither sorted nor grouped.
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        internal RepositoryItem GetRowCellEdit(int rowHandle, GridColumn column)
        {
            CustomRowCellEditEventArgs e = new CustomRowCellEditEventArgs(rowHandle, column);
            CustomRowCellEdit?.Invoke(this, e);
            return e.RepositoryItem;
        }

        internal override void Attach()
        {
            if (GridControl == null || GridControl.MainView != this) return;
            foreach (GridColumn col in Columns)
                if (col.DataGridView == null) GridControl.Columns.Add(col);
        }
    }
}
