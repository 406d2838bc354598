/*
 * Dialog that creates or edits a cost item and its linked tax item. Set CostItem before showing
 * the form so that Load can fill the name, lock it and show the current tax item. The "..." button
 * opens FrmTaxrateDicView in select mode, and ShowTaxrateItem fills one grid row per taxpayer type
 * and tax rate of the chosen item. OK returns DialogResult.OK only when a name is entered and a
 * tax item is chosen, and a new CostItemObject is made only when none was passed in.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using LordeNix.BaseObject;

namespace LordeNix.UI
{
    /// <summary>
    /// 成本项目编辑窗口类
    /// </summary>
    internal partial class FrmEditCostItem : Form
    {
        #region 成员变量成员函数
        /// <summary>
        /// Holds the chosen tax item until OK copies it into CostItem.
        /// </summary>
        private BaseObject.TaxrateItemObject _taxrateItem = null; //带关联的税目
        public FrmEditCostItem()
        {
            CostItem = null;
            InitializeComponent();
        }
        private BaseObject.CostItemObject _costItem = null;
        /// <summary>
        /// 成本项目对象
        /// </summary>
        public LordeNix.BaseObject.CostItemObject CostItem
        {
            get { return _costItem; }
            set { _costItem = value; }
        }
        /// <summary>
        /// 选择关联税目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelectTaxrateItem_Click(object sender, EventArgs e)
        {
            FrmTaxrateDicView frmSelectTaxrateDic = new FrmTaxrateDicView();
            // Select mode lets the caller read SelectedTaxrateItem once the dialog returns OK.
            frmSelectTaxrateDic.IsSelectMode = true;
            if (frmSelectTaxrateDic.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _taxrateItem = frmSelectTaxrateDic.SelectedTaxrateItem;
                ShowTaxrateItem();
            }
            frmSelectTaxrateDic.Dispose();
        }
        private void ShowTaxrateItem()
        {
            // Clears the text and grid first, so a null item leaves both empty and no old rows
            // remain.
            textBoxTaxrateItemName.Text = "";
            dataGridViewTaxrate.Rows.Clear();

            if (null == _taxrateItem) return;

            textBoxTaxrateItemName.Text = _taxrateItem.TaxrateItemShowName;
            if (_taxrateItem.Taxrates.Count > 0)
            {
                foreach (LordeNix.BaseObject.TaxpayerTaxrateObject taxrate in _taxrateItem.Taxrates)
                {
                    int nIndex = dataGridViewTaxrate.Rows.Add();
                    System.Windows.Forms.DataGridViewRow row = dataGridViewTaxrate.Rows[nIndex];
                    // The cells hold the objects themselves, so each cell shows that object's
                    // ToString. A rate level shows as a whole percent, such as 0.17 as 17%.
                    row.Cells[colTaxpayerTypeName.Name].Value = taxrate.TaxpayerType; //纳税人类型
                    row.Cells[colTaxrateValue.Name].Value = taxrate.TaxrateLevel;//税率等级
                }
            }

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty name or no tax item closes the form with Cancel instead of OK.
            if (textBoxCostItemName.Text.Length > 0 && null != _taxrateItem)
            {
                if (null == CostItem)
                {
                    // A new item gets ID -1 and the entered name.
                    CostItem = new LordeNix.BaseObject.CostItemObject(-1, textBoxCostItemName.Text, _taxrateItem);
                }
                // For an existing item only the tax item changes. Its name field is read-only and
                // is not copied back.
                CostItem.TaxrateItem = _taxrateItem;
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void FrmEditCostItem_Load(object sender, EventArgs e)
        {
            if (null != CostItem)
            {
                textBoxCostItemName.Text = CostItem.CostItemName;
                textBoxCostItemName.ReadOnly = true;

                // Keeps any earlier selection when the item has no tax item.
                if (null != CostItem.TaxrateItem)
                {
                    _taxrateItem = CostItem.TaxrateItem;
                }

                ShowTaxrateItem();
            }
        }
        #endregion
    }
}
