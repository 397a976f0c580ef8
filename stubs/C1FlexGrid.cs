// Stand-in for ComponentOne's C1FlexGrid over a DataGridView, whose header is the fixed row.
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public enum TreeStyleFlags { None }

    public class GridTree
    {
        /// <summary>
        /// Setting Style here changes nothing on screen, unlike C1FlexGrid, where it sets how the
        /// tree outline is drawn.
        /// </summary>
        public TreeStyleFlags Style;
    }

    public class RowCollection
    {
        private DataGridView grid;
        public RowCollection(DataGridView grid) { this.grid = grid; }
        public int Fixed = 1;
        public int Count
        {
            get { return grid.Rows.Count + Fixed; }
            set { grid.RowCount = value - Fixed; }
        }
        public int DefaultSize { set { grid.RowTemplate.Height = value; } }
    }

    public class C1FlexGrid : DataGridView
    {
        public GridTree Tree = new GridTree();
        public new RowCollection Rows;

        public C1FlexGrid()
        {
            Rows = new RowCollection(this);
            AllowUserToAddRows = false;
            CurrentCellDirtyStateChanged += delegate { CommitEdit(DataGridViewDataErrorContexts.Commit); };
        }

        public object this[int row, string col]
        {
            get { return base.Rows[row - Rows.Fixed].Cells[col].Value; }
            set { base.Rows[row - Rows.Fixed].Cells[col].Value = value; }
        }
    }
}
