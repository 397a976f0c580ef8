// Stand-in for the ZENLEREX application server: Execute works in process on the vouchers of Jk_OtherInVoucher.xml.
using System;
using System.Data;
using System.IO;
using System.Linq;

namespace ZENLEREX.Win.Common
{
    public class ZENLEREXWebService
    {
        private DataSet dsVoucher = new DataSet();

        public ZENLEREXWebService()
        {
            dsVoucher.ReadXml(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Jk_OtherInVoucher.xml"));
        }

        public bool Execute(DataSet inDataSet, ref DataSet outDataSet)
        {
            DataTable dtVoucher = dsVoucher.Tables[0];
            string sMessage = "未知的操作对象：" + inDataSet.DataSetName;
            outDataSet = new DataSet();
            if (inDataSet.DataSetName == "Jk_OtherInVoucher_Query")
            {
                outDataSet.Tables.Add(dtVoucher.Copy());
                return true;
            }
            if (inDataSet.DataSetName == "Jk_OtherInVoucher_Del")
            {
                DataRow[] drDel = dtVoucher.Select().Where(dr => inDataSet.Tables["MainIDTable"].Select("InOutMainId = '" + dr["InOutMainId"] + "'").Any()).ToArray();
                DataRow drAudited = drDel.FirstOrDefault(dr => dr["AuditFlag"].Equals("1"));
                if (drAudited == null)
                {
                    Array.ForEach(drDel, dtVoucher.Rows.Remove);
                    return true;
                }
                sMessage = "单据" + drAudited["BillCode"] + "已审核，不能删除！";
            }
            outDataSet.Tables.Add("Exception").Columns.Add("Message");
            outDataSet.Tables[0].Rows.Add(sMessage);
            return false;
        }
    }
}
