/*
 * Starts the message loop with the voucher list form as main window.
 */
using System.Windows.Forms;

namespace ZENLEREX.Client.Jk
{
    static class Program
    {
        [System.STAThread]
        static void Main()
        {
            Application.Run(new Jk_OtherInVoucherList());
        }
    }
}
