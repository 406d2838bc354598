/*
 * Collects one supplier per grid row (name, taxpayer type, tax item and offered price), turns the
 * rows into a CompareResult, shows the comparison and can save it under a name. The taxpayer type
 * column is filled from Common.TaxpayerTypes on load, and rows store the type's name.
 * Double-clicking the tax item cell builds a temporary SupplierObject from the cost items and the
 * row's type, and keeps the chosen SupplierTaxrateItem in the cell's Tag. Changing the type clears
 * that cell, and the compare button reads every row back, stopping at the first invalid or
 * duplicate row.
 */
using System;
using System.Windows.Forms;
using LordeNix;
using LordeNix.BaseObject;
using ModuleSupplierCompare.BaseObject;
using ModuleSupplierCompare.Compare;

namespace ModuleSupplierCompare.UI
{
    /// <summary>
    /// 供应商比价：每行一个供应商，选择税目并报价，按流转额比较
    /// </summary>
    public partial class FrmSupplierCompare : Form
    {
        public FrmSupplierCompare()
        {
            InitializeComponent();
        }

        private void FrmSupplierCompare_Load(object sender, EventArgs e)
        {
            // Cleared so that the column offers exactly the names in Common.TaxpayerTypes, which
            // later lookups match by name.
            colTaxpayerType.Items.Clear();
            foreach (TaxpayerTypeObject taxpayerType in Common.TaxpayerTypes)
            {
                colTaxpayerType.Items.Add(taxpayerType.TaxpayerTypeName);
            }
        }

        /// <summary>
        /// 双击税目单元格选择该供应商的税目
        /// </summary>
        private void dataGridViewSupplier_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only a data cell of the tax item column opens the selector; a header double-click
            // has RowIndex -1.
            if (e.RowIndex < 0 || dataGridViewSupplier.Columns[e.ColumnIndex] != colTaxrateItem)
                return;

            DataGridViewRow row = dataGridViewSupplier.Rows[e.RowIndex];
            // The cell holds the type's name, so the object is found by name; without a match the
            // selector is not opened.
            TaxpayerTypeObject taxpayerType = Common.TaxpayerTypes.GetItemByName(Convert.ToString(row.Cells[colTaxpayerType.Index].Value));
            if (null == taxpayerType)
            {
                MessageBox.Show("请先选择纳税人类型！");
                return;
            }

            // 每个有税目的成本项目对应一个供应商税目，税率取供应商纳税人类型的税率
            SupplierObject supplier = new SupplierObject(e.RowIndex + 1, Convert.ToString(row.Cells[colSupplierName.Index].Value),
                taxpayerType, Common.CurrentUser);
            // Cost items without a tax item get no entry, so the selector only offers items that
            // carry rates.
            foreach (CostItemObject costItem in Common.CostItems)
            {
                if (null == costItem.TaxrateItem)
                    continue;
                TaxpayerTaxrateObject taxrate = costItem.TaxrateItem.Taxrates.GetItemByName(taxpayerType.TaxpayerTypeName);
                supplier.Taxrates.Add(new SupplierTaxrateItem(costItem.ID, costItem.CostItemName, costItem.TaxrateItem, taxrate));
            }

            // The dialog works on this temporary supplier; the row changes only when the user
            // confirms with OK.
            FrmSelectTaxrateItem frmSelect = new FrmSelectTaxrateItem(supplier);
            if (frmSelect.ShowDialog() == DialogResult.OK)
            {
                DataGridViewCell cell = row.Cells[colTaxrateItem.Index];
                // Value shows the name while Tag keeps the object, and btnCompare_Click reads only
                // the Tag, so typed text in this cell never counts as a tax item.
                cell.Value = frmSelect.SelectedSupplierTaxrateItem.Name;
                cell.Tag = frmSelect.SelectedSupplierTaxrateItem;
            }
        }

        /// <summary>
        /// 纳税人类型改变后税率随之改变，需重新选择税目
        /// </summary>
        private void dataGridViewSupplier_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != colTaxpayerType.Index)
                return;
            DataGridViewCell cell = dataGridViewSupplier.Rows[e.RowIndex].Cells[colTaxrateItem.Index];
            // Both are cleared because the chosen rate belonged to the old type and the compare
            // step reads the Tag.
            cell.Value = null;
            cell.Tag = null;
        }

        private void btnCompare_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited, so a value typed last, such as a price, is read
            // below instead of being lost.
            dataGridViewSupplier.EndEdit();
            // Both text boxes hold percents, so 25 is passed on as 0.25.
            CompareResult compareResult = new CompareResult(textBoxQiYeSuoDeShui.Value / 100, textBoxZengZhiShuiJiFuJia.Value / 100);

            foreach (DataGridViewRow row in dataGridViewSupplier.Rows)
            {
                // The grid's empty placeholder row is not a supplier.
                if (row.IsNewRow)
                    continue;

                string supplierName = Convert.ToString(row.Cells[colSupplierName.Index].Value).Trim();
                TaxpayerTypeObject taxpayerType = Common.TaxpayerTypes.GetItemByName(Convert.ToString(row.Cells[colTaxpayerType.Index].Value));
                SupplierTaxrateItem supplierTaxrateItem = row.Cells[colTaxrateItem.Index].Tag as SupplierTaxrateItem;
                decimal offerPrice = 0;
                // Group separators are stripped first, so "1,130.00" parses as 1130; text that
                // does not parse leaves 0, which the check below rejects.
                decimal.TryParse(Convert.ToString(row.Cells[colOfferPrice.Index].Value).Replace(",", ""), out offerPrice);

                // The first bad row stops the whole comparison; a name of only spaces counts as
                // empty because it was trimmed.
                if (supplierName.Length < 1 || null == taxpayerType || null == supplierTaxrateItem || offerPrice <= 0)
                {
                    MessageBox.Show(string.Format("第{0}行：请输入供应商名称、纳税人类型、税目和报价！", row.Index + 1));
                    return;
                }
                // The check runs against offers already added, so the second of two equal names is
                // the one reported.
                if (null != compareResult.Items.GetItemByName(supplierName))
                {
                    MessageBox.Show(string.Format("第{0}行：供应商名称[{1}]重复！", row.Index + 1, supplierName));
                    return;
                }

                // The offer's ID is the 1-based row number, the same number the row messages show.
                SupplierOffer supplierOffer = new SupplierOffer(row.Index + 1, supplierName, taxpayerType.TaxpayerTypeName);
                supplierOffer.TaxrateItemOffer = new TaxrateItemOffer(supplierTaxrateItem);
                supplierOffer.TaxrateItemOffer.OfferPrice = offerPrice;
                compareResult.AddSupplierOffer(supplierOffer);
            }

            // Reached only when every row passed the checks above; a false result is reported as
            // having no supplier at all.
            if (false == compareResult.Compare())
            {
                MessageBox.Show("没有任何供应商！");
                return;
            }

            FrmSupplierOfferDetail frmDetail = new FrmSupplierOfferDetail(compareResult);
            frmDetail.ShowDialog();

            if (MessageBox.Show("比较完成，是否保存比较结果？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The default name is the current time as a 14-digit timestamp; cancelling or
                // clearing it skips saving without a message.
                string name = Common.InputBox("输入", "比较名称", DateTime.Now.ToString("yyyyMMddHHmmss"));
                if (null != name && name.Length > 0)
                {
                    if (CompareDatabase.InsertToDB(compareResult, name))
                        MessageBox.Show("保存成功！", "提示");
                    else
                        MessageBox.Show("保存失败！", "提示");
                }
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Hidden rather than closed, so the form and the rows typed into it remain for the
            // next time it is shown.
            this.Hide();
        }

        private void menuItemHistory_Click(object sender, EventArgs e)
        {
            FrmCompareResultHistory frmHistory = new FrmCompareResultHistory();
            frmHistory.ShowDialog();
        }
    }
}
