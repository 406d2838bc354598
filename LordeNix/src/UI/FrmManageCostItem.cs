/*
 * Window for managing cost items: the left grid lists items, and the right grid shows the taxpayer
 * taxrates of whichever item is selected. Each row's Tag holds its CostItemObject, and every
 * handler reads the item back from it. The context menu's add, delete and modify actions each open
 * their own SQLite connection to change table app_cfg_cost_item. After the database call succeeds,
 * add and delete also update Common.CostItems and the grid. Setting IsSelectMode before the form
 * loads removes that menu. Double-clicking a row stores it as SelectedCostItem and sets
 * DialogResult, which lets callers use the form as a picker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.SQLite;
using LordeNix.BaseObject;

namespace LordeNix.UI {
    public partial class FrmManageCostItem : Form {
        /// <summary>
        /// Only used to fill the grid at load; add and delete change Common.CostItems, not this
        /// field directly.
        /// </summary>
        private CALROLINObjectDictionary<CostItemObject> _costItemList = null;
        private bool _isSelectMode = false;
        private CostItemObject _selectedCostItem = null;

        public FrmManageCostItem(CALROLINObjectDictionary<CostItemObject> costItemList) {
            _costItemList = costItemList;
            InitializeComponent();
            // Defaults to managing mode; callers must set IsSelectMode after construction but
            // before showing the form for it to take effect at Load.
            IsSelectMode = false;
        }
        
        public bool IsSelectMode {
            get { return _isSelectMode; }
            set { _isSelectMode = value; }
        }
                    
        public CostItemObject SelectedCostItem {
            get { return _selectedCostItem; }
        }

        private void FrmManageCostItem_Load(object sender, EventArgs e) {
            // Hidden at first; ShowCostItem makes it visible as soon as any item has no taxrate
            // item.
            dataGridViewCostItem.Columns["colInvalid"].Visible = false;
            
            if (_costItemList.Count > 0) {
                int rowIndex;
                DataGridViewRow row;

                foreach (CostItemObject costItem in _costItemList) {
                    rowIndex = dataGridViewCostItem.Rows.Add();
                    row = dataGridViewCostItem.Rows[rowIndex];
                    ShowCostItem(row, costItem);
                }
            }

            if (dataGridViewCostItem.Rows.Count > 0) {
                // Clearing and then setting the selection forces a selection change, so the
                // taxrate grid fills for the first row on open.
                dataGridViewCostItem.Rows[0].Selected = false;
                dataGridViewCostItem.Rows[0].Selected = true;
            }

            if (IsSelectMode) {                                              
                // Without the menu, a select-mode user can only pick an item, not add, delete or
                // modify one.
                dataGridViewCostItem.ContextMenuStrip = null;                
            }
        }

        private void ShowCostItem(DataGridViewRow row, CostItemObject costItem) {
            row.Cells["colCostItemName"].Value = costItem.CostItemName;
            // An item with no taxrate item is marked "*" in the invalid column.
            if (null == costItem.TaxrateItem) {
                row.Cells["colInvalid"].Value = "*";
                dataGridViewCostItem.Columns["colInvalid"].Visible = true;
            } else
                row.Cells["colInvalid"].Value = "";
            
            // The Tag link is how the selection, delete, modify and double-click handlers find the
            // item behind a row.
            row.Tag = costItem;
        }

        private void menuItemAddCostItem_Click(object sender, EventArgs e) {
            FrmEditCostItem frmEditCostItem = new FrmEditCostItem();

            if (frmEditCostItem.ShowDialog() == DialogResult.OK) {
                CostItemObject costItem = frmEditCostItem.CostItem;

                // Names must be unique across Common.CostItems; a duplicate is reported and
                // nothing is written.
                if (Common.CostItems.GetItemByName(costItem.CostItemName) != null) {
                    MessageBox.Show(string.Format("成本项目[{0}]已存在！", costItem.CostItemName));
                    return;
                }

                SQLiteConnection dbConnection = null;
                try {
                    dbConnection = new SQLiteConnection(Common.ConnectString);
                    dbConnection.Open();

                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = dbConnection;

                    // Passing NULL as the id lets SQLite assign the rowid, and the trailing select
                    // returns that new id from the same command.
                    cmd.CommandText = "INSERT INTO app_cfg_cost_item ("+
                        "cost_item_id, cost_item_name, taxrate_item_id) VALUES (NULL, @costItemName, @taxrateItemID); select last_insert_rowid()";
                    cmd.Parameters.AddWithValue("@costItemName", costItem.CostItemName);
                    cmd.Parameters.AddWithValue("@taxrateItemID", costItem.TaxrateItem.TaxrateItemID);

                    int newCostItemID = Convert.ToInt32(cmd.ExecuteScalar());
                    // The object takes the database id so later updates and deletes can find its
                    // row by cost_item_id.
                    costItem.CostItemID = newCostItemID;

                    int rowIndex = dataGridViewCostItem.Rows.Add();
                    DataGridViewRow row = dataGridViewCostItem.Rows[rowIndex];
                    ShowCostItem(row, costItem);
                    row.Selected = true;

                    // Runs only after the insert and the grid row succeed; an exception before
                    // this point skips it and shows the message.
                    Common.CostItems.Add(costItem);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                } finally {
                    if (null != dbConnection) {
                        dbConnection.Close();
                        dbConnection = null;
                    }
                }
            }
        }

        private void dataGridViewCostItem_SelectionChanged(object sender, EventArgs e) {
            // Cleared on every change so the right grid never shows rates of a previously selected
            // item.
            dataGridViewTaxrate.Rows.Clear();

            if (dataGridViewCostItem.SelectedRows.Count < 1)
                return;

            // MultiSelect is off, so the first selected row is the only one.
            DataGridViewRow row = dataGridViewCostItem.SelectedRows[0];
            CostItemObject costItem = row.Tag as CostItemObject;
            
            if (null != costItem) {
                if (costItem.TaxrateItem != null && costItem.TaxrateItem.Taxrates.Count > 0) {
                    int rowIndex;
                    DataGridViewRow taxrateRow;
                    foreach (TaxpayerTaxrateObject taxrate in costItem.TaxrateItem.Taxrates) {
                        rowIndex = dataGridViewTaxrate.Rows.Add();
                        taxrateRow = dataGridViewTaxrate.Rows[rowIndex];
                        taxrateRow.Cells["colTaxpayerTypeName"].Value = taxrate.TaxpayerType;
                        taxrateRow.Cells["colTaxrateValue"].Value = taxrate.TaxrateLevel;
                    }
                }
            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e) {
            // Delete and modify need a selected row; add is always available.
            if (dataGridViewCostItem.SelectedRows.Count > 0) {
                menuItemDeleteCostItem.Enabled = true;
                menuItemModifyCostItem.Enabled = true;
            } else {
                menuItemDeleteCostItem.Enabled = false;
                menuItemModifyCostItem.Enabled = false;
            }
        }

        private void menuItemDeleteCostItem_Click(object sender, EventArgs e) {
            dataGridViewTaxrate.Rows.Clear();

            if (dataGridViewCostItem.SelectedRows.Count < 1)
                return;
            
            DataGridViewRow row = dataGridViewCostItem.SelectedRows[0];
            CostItemObject costItem = row.Tag as CostItemObject;
            if (null == costItem)
                return;

            if (MessageBox.Show(string.Format("是否删除成本项目[{0}]?", costItem.Name), "提示", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
                        
            SQLiteConnection dbConnection = null;

            try {
                dbConnection = new SQLiteConnection(Common.ConnectString);
                dbConnection.Open();

                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = dbConnection;

                cmd.CommandText = "DELETE FROM app_cfg_cost_item WHERE cost_item_id=@costItemID";
                cmd.Parameters.AddWithValue("@costItemID", costItem.CostItemID);

                // The database row is removed first; if that throws, the collection and grid are
                // left unchanged.
                cmd.ExecuteNonQuery();
                Common.CostItems.Delete(costItem);
                dataGridViewCostItem.Rows.Remove(row);
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            } finally {
                if (null != dbConnection) {
                    dbConnection.Close();
                    dbConnection = null;
                }
            }
        }

        private void menuItemModifyCostItem_Click(object sender, EventArgs e) {
            dataGridViewTaxrate.Rows.Clear();

            if (dataGridViewCostItem.SelectedRows.Count < 1)
                return;

            DataGridViewRow row = dataGridViewCostItem.SelectedRows[0];
            CostItemObject costItem = row.Tag as CostItemObject;
            if (null == costItem)
                return;

            FrmEditCostItem frmEditCostItem = new FrmEditCostItem();
            // The dialog receives this same object, so the update below reads whatever TaxrateItem
            // the object holds once the dialog closes.
            frmEditCostItem.CostItem = costItem;

            if (frmEditCostItem.ShowDialog() == DialogResult.OK) {
                SQLiteConnection dbConnection = null;

                try {
                    dbConnection = new SQLiteConnection(Common.ConnectString);
                    dbConnection.Open();

                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = dbConnection;

                    // Only the taxrate link is stored; the name is not written back to the table.
                    cmd.CommandText = "UPDATE app_cfg_cost_item SET taxrate_item_id=@taxrateItemID WHERE cost_item_id=@costItemID";
                    cmd.Parameters.AddWithValue("@taxrateItemID", costItem.TaxrateItem.TaxrateItemID);
                    cmd.Parameters.AddWithValue("@costItemID", costItem.CostItemID);

                    cmd.ExecuteNonQuery();

                    if (null == costItem.TaxrateItem)
                        row.Cells["colInvalid"].Value = "*";
                    else
                        row.Cells["colInvalid"].Value = "";

                    // Toggling the selection raises SelectionChanged so the right grid is rebuilt
                    // with the current taxrates.
                    row.Selected = false;
                    row.Selected = true;
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                } finally {
                    if (null != dbConnection) {
                        dbConnection.Close();
                        dbConnection = null;
                    }
                }
            }
        }

        private void dataGridViewCostItem_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            // A row index of -1 means the column header was double-clicked, which selects nothing.
            if (e.RowIndex < 0)
                return;
            DataGridViewRow row = dataGridViewCostItem.Rows[e.RowIndex];
            _selectedCostItem = row.Tag as CostItemObject;
            // Setting DialogResult closes a modally shown form, with OK only when the row carries
            // an item.
            if (_selectedCostItem != null)
                DialogResult = DialogResult.OK;
            else
                DialogResult = DialogResult.Cancel;
        }
    }
}
