/*
 * Shared client helpers: one process-wide service instance and message-box title, a pass-through
 * to MessageBox.Show, and a request factory.
 */
using System.Data;
using System.Windows.Forms;

namespace ZENLEREX.Win.Common
{
    public class StaticVariable
    {
        public static string MessageBoxTitle = "系统提示";
        public static ZENLEREXWebService sZENLEREXWebService = new ZENLEREXWebService();
    }

    public class MessageWindow
    {
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }
    }

    public class AccessDataSet
    {
        public DataSet CreatInDataSet(string sObjectCode)
        {
            // The request carries the object code only as its DataSetName.
            return new DataSet(sObjectCode);
        }
    }
}
