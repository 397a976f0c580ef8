/*
 * Handles the list form's delete button. The clicked toolbar button is matched by its Tag, and the
 * ticked grid rows are gathered into a one-column table of main IDs. After the user confirms, that
 * table is sent to the web service as a delete request. A successful call re-runs the query to
 * refresh the grid, and a failed one shows the server's exception message.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZENLEREX.Win.UserControl.GridQuery;
using ZENLEREX.Win.Common;
using C1.Win.C1FlexGrid;
using ZENLEREX.Client.Cwzz;


namespace ZENLEREX.Client.Jk
{
    public partial class Jk_OtherInVoucherList
    {
        private void toolBarBase_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {

            switch (e.Button.Tag.ToString().Trim())
            {
                case "DelButton":
                    DelButtonOperation();
                    break;
            }
        }

      

        private void DelButtonOperation()
        {

            // Rows below Rows.Fixed are header rows, so a count no greater than Rows.Fixed means
            // the grid holds no bills.
            if (this.gridQuery1.Rows.Count <= this.gridQuery1.Rows.Fixed)
            {
                MessageWindow.Show("当前无可操作的单据！", StaticVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            DataTable dtMain = GetMainIDTable();

            if (dtMain.Rows.Count == 0)
            {
                MessageWindow.Show("请选择要删除的单据！", StaticVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (dtMain.Rows.Count != 0)
            {
                if (MessageWindow.Show("是否删除选中的单据？", StaticVariable.MessageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) return;
            }

            AccessDataSet accessObject = new AccessDataSet();

            // The request dataset is created for the delete operation code and carries the ID
            // table as its payload.
            DataSet dsDel = accessObject.CreatInDataSet("Jk_OtherInVoucher_Del");
            dsDel.Tables.Add(dtMain);


            DataSet outDataSet = null;
            if (StaticVariable.sZENLEREXWebService.Execute(dsDel, ref outDataSet))
            {

                QueryOperation();
            }
            else
            {
                // On failure, the message is read from the first row of the returned Exception
                // table.
                MessageWindow.Show(outDataSet.Tables["Exception"].Rows[0]["Message"].ToString().Trim(), StaticVariable.MessageBoxTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private DataTable GetMainIDTable()
        {
            string sMainIDName = BillMainIDFieldName;

            // The comma-separated ID string is rebuilt from empty on each call, alongside the
            // table.
            this.sMainIDString = "";

            DataTable dtMain = new DataTable("MainIDTable");
            dtMain.Columns.Add(sMainIDName);

            //主单列表中所有记录   
            for (int i = this.gridQuery1.Rows.Fixed; i < this.gridQuery1.Rows.Count; i++) //C1FlexGrid默认第一行为固定行
            {
                // A row counts as chosen only when its Selected cell text is exactly "True" after
                // trimming.
                if (this.gridQuery1[i, "Selected"] != null)
                    if (this.gridQuery1[i, "Selected"].ToString().Trim() == "True")
                    {
                        DataRow dr = dtMain.NewRow();
                        this.sMainIDString = this.sMainIDString + this.gridQuery1[i, sMainIDName].ToString().Trim() + ",";

                        dr[sMainIDName] = this.gridQuery1[i, sMainIDName].ToString().Trim();
                        dtMain.Rows.Add(dr);
                    }
            }

            // Drops the trailing comma: IDs 5 and 7 give "5,7," and become "5,7". With nothing
            // chosen, the string stays empty.
            if (this.sMainIDString != "")
                this.sMainIDString = this.sMainIDString.Substring(0, this.sMainIDString.Length - 1);

            return dtMain;
        }
    }
}
