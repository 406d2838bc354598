/*
 * Dialog that lists a supplier's linked tax items and lets the user pick one. Each grid row
 * carries its SupplierTaxrateItem in Tag; the selection handler copies the selected row's item
 * into a field that the caller reads through SelectedSupplierTaxrateItem once the dialog closes
 * with OK. On load the first row is selected, so OK works at once when any item exists.
 */
using System;
using System.Windows.Forms;
using ModuleSupplierCompare.BaseObject;

namespace ModuleSupplierCompare.UI
{
    /// <summary>
    /// 选择税目窗体
    /// </summary>
    public partial class FrmSelectTaxrateItem : Form
    {
        public FrmSelectTaxrateItem(SupplierObject supplier)
        {
            // Stored before InitializeComponent so it is already in place when the form's Load
            // handler reads it.
            _supplier = supplier;

            InitializeComponent();
        }

        public SupplierTaxrateItem SelectedSupplierTaxrateItem
        {
            get { return _selectedSupplierTaxrateItem; }
        }

        /// <summary>
        /// 初始化窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmSelectTaxrateItem_Load(object sender, EventArgs e)
        {
            // With no supplier the grid stays empty, and OK only shows the please-select message.
            if (null == _supplier)
                return;

            this.Text = string.Format("选择税目[{0}]", _supplier.Name);

            //获取供应商税目
            if (_supplier.Taxrates.Count > 0)
            {
                foreach (SupplierTaxrateItem supplierTaxrateItem in _supplier.Taxrates)
                {
                    // Linked entries with no tax item are left out of the list.
                    if (null == supplierTaxrateItem.TaxrateItem)
                        continue;

                    int i = dataGridViewCostItem.Rows.Add();
                    DataGridViewRow row = dataGridViewCostItem.Rows[i];
                    row.Tag = supplierTaxrateItem;
                    row.Cells["colTaxrateItemName"].Value = supplierTaxrateItem.Name;
                }

                if (dataGridViewCostItem.Rows.Count > 0)
                {
                    dataGridViewCostItem.Rows[0].Selected = true;
                    // Set directly as well as by selecting the row, so the first item is chosen
                    // even if no selection event reaches the handler.
                    _selectedSupplierTaxrateItem = dataGridViewCostItem.Rows[0].Tag as SupplierTaxrateItem;
                }
            }
        }

        /// <summary>
        /// 取消选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 确认选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Without a selection the dialog stays open, so a caller that gets OK always has a
            // non-null item.
            if (null == _selectedSupplierTaxrateItem)
            {
                MessageBox.Show("请选择税目！");
                return;
            }

            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// 选择改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCostItem_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridViewCostItem.SelectedRows.Count <= 0)
                return;

            DataGridViewRow row = dataGridViewCostItem.SelectedRows[0];
            // The as cast gives null for a row whose Tag is not a tax item, and OK then refuses to
            // close.
            _selectedSupplierTaxrateItem = row.Tag as SupplierTaxrateItem;
        }

        private SupplierObject _supplier = null;
        private SupplierTaxrateItem _selectedSupplierTaxrateItem = null;
    }
}
