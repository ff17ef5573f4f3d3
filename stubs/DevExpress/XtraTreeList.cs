// Stand-in for the DevExpress tree list that PCS uses: a DataGridView that shows the rows of its DataSource.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public enum HitInfoType { None, Cell }
    public enum LineStyle { Percent50, None }
    public enum DrawFocusRectStyle { CellFocus, None }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
    }

    public class TreeListOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public bool ShowColumns { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
    }

    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType type, TreeListNode node) { HitInfoType = type; Node = node; }
        public HitInfoType HitInfoType { get; }
        public TreeListNode Node { get; }
    }

    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        internal CustomDrawColumnHeaderEventArgs(ColumnInfo info) { ObjectArgs = info; }
        public object ObjectArgs { get; }
    }

    /// <summary>
    /// The rows of DataSource in a flat list (KeyFieldName/ParentFieldName are kept, the stand-in
    /// draws no tree), one cell per visible column.
    /// </summary>
    public class TreeList : DataGridView
    {
        public TreeList()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
        }

        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();
        public new BorderStyles BorderStyle { get; set; }
        public string KeyFieldName { get; set; }
        public string ParentFieldName { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public LineStyle TreeLineStyle { get; set; }

        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;

        /// <summary>What lies at a point of the control: a cell of a row (its node) or nothing.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            HitTestInfo hit = HitTest(pt.X, pt.Y);
            if (hit.Type == DataGridViewHitTestType.Cell && hit.RowIndex >= 0)
                return new TreeListHitInfo(HitInfoType.Cell, new TreeListNode(this, hit.RowIndex));
            return new TreeListHitInfo(HitInfoType.None, null);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ColumnHeadersVisible = OptionsView.ShowColumns;
            RowHeadersVisible = OptionsView.ShowIndicator;
            foreach (DataGridViewColumn c in Columns)
            {
                TreeListColumn col = c as TreeListColumn;
                if (col != null) col.ReadOnly = !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly;
            }
        }

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.RowIndex == -1 && e.ColumnIndex >= 0 && CustomDrawColumnHeader != null)
                CustomDrawColumnHeader(this, new CustomDrawColumnHeaderEventArgs(new ColumnInfo()));
        }

        /// <summary>The value of a row's field: columnID is a column, its index in Columns, or a field name.</summary>
        internal object GetRowValue(int row, object columnID)
        {
            string field = null;
            if (columnID is TreeListColumn) field = ((TreeListColumn)columnID).FieldName;
            else if (columnID is int) field = ((TreeListColumn)Columns[(int)columnID]).FieldName;
            else if (columnID is string) field = (string)columnID;
            object item = Rows[row].DataBoundItem;
            if (item == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(item).Find(field, true);
            return pd == null ? null : pd.GetValue(item);
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column showing the field FieldName of each row; hidden until Visible is set.</summary>
    public class TreeListColumn : DataGridViewTextBoxColumn
    {
        public TreeListColumn() { Visible = false; }

        public string FieldName { get { return DataPropertyName; } set { DataPropertyName = value; } }
        public string Caption { get { return HeaderText; } set { HeaderText = value; } }
        public int VisibleIndex { get; set; } = -1;
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A row of a TreeList.</summary>
    public class TreeListNode
    {
        private readonly TreeList treeList;
        private readonly int row;
        internal TreeListNode(TreeList treeList, int row) { this.treeList = treeList; this.row = row; }

        /// <summary>The row's value in a column (a TreeListColumn, its index in Columns, or a field name).</summary>
        public object this[object columnID] { get { return treeList.GetRowValue(row, columnID); } }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>What a column header is painted from; the stand-in paints no inner elements.</summary>
    public class ColumnInfo
    {
        public List<DrawElementInfo> InnerElements { get; } = new List<DrawElementInfo>();
    }

    public class TreeListFilterButtonInfoArgs
    {
    }
}
