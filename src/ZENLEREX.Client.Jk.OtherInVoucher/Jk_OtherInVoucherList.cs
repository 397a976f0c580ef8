/*
 * Sets up a list form for other-in vouchers on top of the shared operation voucher list. It
 * assigns the voucher model, the main-ID and bill-code field names, the style codes and the server
 * query code. It then adds a separator and a delete button to the base toolbar and routes toolbar
 * clicks to this form's handler.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using ZENLEREX.Client.Cwzz;
using ZENLEREX.Win.Common;
using ZENLEREX.Win.UserControl.GridQuery;
using C1.Win.C1FlexGrid;

namespace ZENLEREX.Client.Jk
{
	public partial class Jk_OtherInVoucherList : Cwzz_OperationVoucherList
	{
		#region 子类必须设置的

        /// <summary>
        /// This is the delete button inserted at toolbar position 12, after the separator at 11.
        /// The click handler finds it by its Tag "DelButton".
        /// </summary>
        private System.Windows.Forms.ToolBarButton DelButton;
        private System.Windows.Forms.ToolBarButton toolBarButton1;
        #endregion

        public  Jk_OtherInVoucherList()
		{
			InitParameters();
			InitializeComponent();

			
		}
        #region Component Designer generated code
        /// <summary> 
        /// 设计器支持所需的方法 - 不要使用代码编辑器 
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Jk_OtherInVoucherList));
            this.DelButton = new System.Windows.Forms.ToolBarButton();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            ((System.ComponentModel.ISupportInitialize)(this.BrowseRowQueryCondition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuery1)).BeginInit();
            this.SuspendLayout();
            // 
            // BrowseButton
            // 
            this.BrowseButton.Visible = false;
            // 
            // gridQuery1
            // 
            this.gridQuery1.Cursor = System.Windows.Forms.Cursors.Default;
            this.gridQuery1.Location = new System.Drawing.Point(0, 90);
            this.gridQuery1.Name = "gridQuery1";
            this.gridQuery1.Rows.Count = 1;
            this.gridQuery1.Rows.DefaultSize = 18;
            this.gridQuery1.Size = new System.Drawing.Size(536, 219);
            this.gridQuery1.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
            // 
            // toolBarBase
            // 
            this.toolBarBase.Buttons.Insert(11, this.toolBarButton1);
            this.toolBarBase.Buttons.Insert(12, this.DelButton);
            this.toolBarBase.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBarBase_ButtonClick);
            this.toolBarBase.Name="toolBarBase";
            // 
            // imageListBase
            // 
            this.imageListBase.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListBase.ImageStream")));

            // 
            // TitleBar
            // 
			this.TitleBar.Name="TitleBar";
            // 
            // DelButton
            // 
            this.DelButton.ImageIndex = 5;
            this.DelButton.Tag = "DelButton";
            this.DelButton.Text = "删除";
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            this.toolBarButton1.Tag = "toolBarButton1";
            // 
            // Jk_OtherInVoucherList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(536, 309);
            this.Name = "Jk_OtherInVoucherList";

            ((System.ComponentModel.ISupportInitialize)(this.BrowseRowQueryCondition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridQuery1)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

       

        #region 以下子类必须重载的

        private void InitParameters()
        {	
            VoucherModelCode = "PZMB00069";
			BillMainIDFieldName = "InOutMainId";
			BillCodeFieldName = "BillCode";

			TotalFlag="1";

			StylesCode="Jk_OtherInVoucherQc";
			InputControlsStylesCode = "Jk_OtherInVoucherList";

			ServerQueryOperationObjectCode = "Jk_OtherInVoucher_Query";
		}

		#endregion
    } 

}
