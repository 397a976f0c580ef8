/*
 * xUnit tests that open the list form against a freshly built in-process service and drive its
 * toolbar. Click raises the toolbar click through reflection. Meanwhile a timer answers each modal
 * message box and appends its text to messages. Column reads one grid column over the data rows as
 * a space-joined string. Each test starts from the same four vouchers.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using ZENLEREX.Client.Jk;
using ZENLEREX.Win.Common;
using ZENLEREX.Win.UserControl.GridQuery;

public class Jk_OtherInVoucherListTests
{
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
    Jk_OtherInVoucherList form = new Jk_OtherInVoucherList();
    GridQuery grid;
    string messages = "";

    public Jk_OtherInVoucherListTests()
    {
        // The form field is built before this line, but its Load and first query run only at Show.
        // So the query reaches this new service.
        StaticVariable.sZENLEREXWebService = new ZENLEREXWebService();
        form.Show();
        grid = form.Controls.OfType<GridQuery>().Single();
    }

    void Click(string tag, DialogResult answer = DialogResult.Yes)
    {
        Timer timer = new Timer();
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
            {
                messages += box.GetType().GetField("msgbox_text", Hidden).GetValue(box) + "|";
                box.DialogResult = answer;
            }
        };
        ToolBar toolBar = form.Controls.OfType<ToolBar>().Single();
        ToolBarButton button = toolBar.Buttons.Cast<ToolBarButton>().Single(b => b.Tag.ToString() == tag);
        // A zero width means the button is not laid out on the bar.
        Assert.NotEqual(0, button.Rectangle.Width);
        // The timer starts before the click because a message box blocks in its own modal loop,
        // where timer ticks still run.
        timer.Start();
        typeof(ToolBar).GetMethod("OnButtonClick", Hidden).Invoke(toolBar, new object[] { new ToolBarButtonClickEventArgs(button) });
        timer.Stop();
    }

    string Column(string name)
    {
        // Row 0 is the header. With four vouchers Count is 5, so i runs 1 to 4.
        return string.Join(" ", Enumerable.Range(1, grid.Rows.Count - 1).Select(i => grid[i, name]));
    }

    [Fact]
    public void OpenListsTheVouchers()
    {
        Assert.Equal("QTRK0001 QTRK0002 QTRK0003 QTRK0004", Column("BillCode"));
    }

    [Fact]
    public void QuerySelectAllUnSelectAllAndExit()
    {
        Click("SelectAllButton");
        Assert.Equal("True True True True", Column("Selected"));
        Click("UnSelectAllButton");
        Assert.Equal("False False False False", Column("Selected"));
        grid[1, "Selected"] = true;
        Click("QueryButton");
        // DBNull prints as empty, so four cleared cells join to three spaces.
        Assert.Equal("   ", Column("Selected"));
        Click("ExitButton");
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void DeleteRemovesTheTickedVouchers()
    {
        grid[1, "Selected"] = grid[3, "Selected"] = true;
        Click("DelButton");
        Assert.Equal("是否删除选中的单据？|", messages);
        Assert.Equal("QTRK0002 QTRK0004", Column("BillCode"));
    }

    [Fact]
    public void DeleteKeepsTheVouchersWhenNothingTickedAnsweredNoOrRefused()
    {
        Click("DelButton");
        grid[1, "Selected"] = true;
        Click("DelButton", DialogResult.No);
        grid[2, "Selected"] = true;
        Click("DelButton");
        // The last box shows that QTRK0002 is audited. The service then refuses the whole delete,
        // so ticked QTRK0001 stays too.
        Assert.Equal("请选择要删除的单据！|是否删除选中的单据？|是否删除选中的单据？|单据QTRK0002已审核，不能删除！|", messages);
        Assert.Equal("QTRK0001 QTRK0002 QTRK0003 QTRK0004", Column("BillCode"));
    }
}
