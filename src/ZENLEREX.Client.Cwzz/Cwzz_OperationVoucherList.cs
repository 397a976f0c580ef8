/*
 * A voucher list form with a title bar, a toolbar and a query grid. It handles the query,
 * select-all, unselect-all and exit buttons itself; tags without a case, such as BrowseButton, do
 * nothing here. On load and on each query, QueryOperation sends a request named by
 * ServerQueryOperationObjectCode to the shared service and binds the first returned table to the
 * grid. That table gets a leading Selected column. The protected code fields are not set here.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using ZENLEREX.Win.Common;
using ZENLEREX.Win.UserControl.GridQuery;

namespace ZENLEREX.Client.Cwzz
{
    public class Cwzz_OperationVoucherList : Form
    {
        protected string VoucherModelCode, BillMainIDFieldName, BillCodeFieldName, TotalFlag, StylesCode, InputControlsStylesCode, ServerQueryOperationObjectCode, sMainIDString;
        protected Label TitleBar = new Label();
        protected ToolBar toolBarBase = new ToolBar();
        protected ImageList imageListBase = new ImageList();
        protected ToolBarButton BrowseButton = Button("BrowseButton", "浏览", 3);
        protected DataTable BrowseRowQueryCondition = new DataTable();
        protected GridQuery gridQuery1 = new GridQuery();

        public Cwzz_OperationVoucherList()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.TitleBar.Dock = DockStyle.Top;
            this.TitleBar.Text = this.Text = "单据列表";
            this.toolBarBase.Buttons.AddRange(new ToolBarButton[] {
                Button("Separator", "", -1), Button("QueryButton", "查询", 0),
                Button("Separator", "", -1), Button("SelectAllButton", "全选", 1),
                Button("Separator", "", -1), Button("UnSelectAllButton", "全消", 2),
                Button("Separator", "", -1), this.BrowseButton,
                Button("Separator", "", -1), Button("ExitButton", "退出", 4), Button("Separator", "", -1)});
            this.toolBarBase.ImageList = this.imageListBase;
            this.toolBarBase.ButtonClick += new ToolBarButtonClickEventHandler(this.toolBarBase_ButtonClick);
            this.gridQuery1.Dock = DockStyle.Fill;
            this.Controls.AddRange(new Control[] { this.gridQuery1, this.toolBarBase, this.TitleBar });
            this.Load += new EventHandler(this.Cwzz_OperationVoucherList_Load);
        }

        private static ToolBarButton Button(string sTag, string sText, int iImageIndex)
        {
            ToolBarButton button = new ToolBarButton(sText) { Tag = sTag, ImageIndex = iImageIndex };
            // An empty caption turns the button into a separator.
            if (sText == "") button.Style = ToolBarButtonStyle.Separator;
            return button;
        }

        private void Cwzz_OperationVoucherList_Load(object sender, EventArgs e)
        {
            //Mono的Insert不挂接按钮，全部重新加入
            ToolBarButton[] buttons = toolBarBase.Buttons.Cast<ToolBarButton>().ToArray();
            toolBarBase.Buttons.Clear();
            toolBarBase.Buttons.AddRange(buttons);
            // Querying on load fills the list as soon as the form opens.
            QueryOperation();
        }

        private void toolBarBase_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            switch (e.Button.Tag.ToString().Trim())
            {
                case "QueryButton":
                    QueryOperation();
                    break;
                case "SelectAllButton":
                case "UnSelectAllButton":
                    // The loop starts at Rows.Fixed to skip header rows. Both buttons share this
                    // loop: the value written is true only for SelectAllButton.
                    for (int i = gridQuery1.Rows.Fixed; i < gridQuery1.Rows.Count; i++)
                        gridQuery1[i, "Selected"] = e.Button.Tag.ToString() == "SelectAllButton";
                    break;
                case "ExitButton":
                    Close();
                    break;
            }
        }

        protected void QueryOperation()
        {
            DataSet outDataSet = null;
            // On false, outDataSet is expected to hold an Exception table, and the Message of its
            // first row is shown.
            if (StaticVariable.sZENLEREXWebService.Execute(new AccessDataSet().CreatInDataSet(ServerQueryOperationObjectCode), ref outDataSet))
            {
                // The new column is DBNull for every row, so each query clears all ticks.
                outDataSet.Tables[0].Columns.Add("Selected", typeof(bool)).SetOrdinal(0);
                gridQuery1.DataSource = outDataSet.Tables[0];
            }
            else
            {
                MessageWindow.Show(outDataSet.Tables["Exception"].Rows[0]["Message"].ToString().Trim(), StaticVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
