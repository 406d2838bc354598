/*
 * Lists a user's saved supplier comparisons within a date range and opens one in detail on
 * double-click. The search button queries the SQLite summary table, fills the grid, and attaches a
 * CompareResultRecord to each row's Tag. The double-click handler reads that record back from the
 * selected row. While the held result has no items, it loads supplier and tax-item details from
 * two child tables and runs the comparison; it then shows the result in a modal detail form. Both
 * handlers open their own connection, report any exception in a message box, and close the
 * connection in finally.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using LordeNix;
using ModuleSupplierCompare.Compare;

namespace ModuleSupplierCompare.UI
{
    public partial class FrmCompareResultHistory : Form
    {
        public FrmCompareResultHistory()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Carries one summary row from the database to the grid. The id is kept so the
        /// double-click handler can query the matching detail rows by compare_id, and the result
        /// object stays with the row across double-clicks.
        /// </summary>
        class CompareResultRecord
        {
            private int _id;
            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            private string _compare_name;
            /// <summary>
            /// 计算名称
            /// </summary>
            public string compare_name
            {
                get { return _compare_name; }
                set { _compare_name = value; }
            }

            private string _compare_date;
            /// <summary>
            /// 计算日期
            /// </summary>
            public string compare_date
            {
                get { return _compare_date; }
                set { _compare_date = value; }
            }

            private CompareResult _compareResult;
            /// <summary>
            /// 当前数据库保存的结果
            /// </summary>
            public CompareResult compareResult
            {
                get { return _compareResult; }
                set { _compareResult = value; }
            }
        }

        /// <summary>
        /// 查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            SQLiteConnection cn = null;
            // Cleared before the try, so a failed query leaves the grid empty rather than showing
            // the previous search.
            dataGridViewCompareResult.Rows.Clear();
            try
            {
                // 从数据库中加载数据
                cn = new SQLiteConnection(Common.ConnectString);
                cn.Open();
                SQLiteCommand cmd = new SQLiteCommand(cn);
                // Both bounds compare whole days after the same date() conversion, so records on
                // the start day and on the end day are included; only rows of the current user are
                // returned.
                cmd.CommandText = @"SELECT id, compare_name, compare_date, best_supplier_id, qiyesuodeshui, zengzhishuijifujia FROM 
                                                app_data_supplier_compare WHERE user_id=@user_id AND date(compare_date, 'Localtime') >= date(@start_date, 'Localtime') AND date(compare_date, 'Localtime') <= date(@end_date, 'Localtime')";
                cmd.Parameters.AddWithValue("@user_id", Common.CurrentUser.UserID);
                // Only the date part of each picker is sent, formatted as four-digit year, month
                // and day, so the time of day shown on the picker has no effect on the filter.
                cmd.Parameters.AddWithValue("@start_date", dateTimePickerStart.Value.ToString("yyyy-MM-dd"));
                cmd.Parameters.AddWithValue("@end_date", dateTimePickerEnd.Value.ToString("yyyy-MM-dd"));
                SQLiteDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    CompareResultRecord r = new CompareResultRecord();
                    r.id = Convert.ToInt32(dr["id"]);
                    r.compare_name = Convert.ToString(dr["compare_name"]);
                    r.compare_date = Convert.ToString(dr["compare_date"]);
                    // Convert.ToDecimal throws on a NULL column; the catch below turns that into a
                    // message box, and rows added before it stay in the grid.
                    decimal qiyesuodeshui = Convert.ToDecimal(dr["qiyesuodeshui"]);
                    decimal zengzhishuijifujia = Convert.ToDecimal(dr["zengzhishuijifujia"]);
                    // The result starts with only the two summary values; its supplier offers are
                    // filled in later by the double-click handler.
                    r.compareResult = new CompareResult(qiyesuodeshui, zengzhishuijifujia);
                    // 添加到Grid中
                    int index = dataGridViewCompareResult.Rows.Add();
                    DataGridViewRow row = dataGridViewCompareResult.Rows[index];
                    row.Cells["colCompareResultName"].Value = r.compare_name;
                    row.Cells["colCompareDate"].Value = r.compare_date;
                    // P00 multiplies by 100 and shows no decimals, so a stored 0.25 appears as
                    // 25%, with spacing following the current culture.
                    row.Cells["colQiYeSuoDeShui"].Value = qiyesuodeshui.ToString("P00");
                    row.Cells["colZengZhiShuiJiFuJia"].Value = zengzhishuijifujia.ToString("P00");
                    // The Tag is the only link from a grid row back to its database id, and it is
                    // read again in the double-click handler.
                    row.Tag = r;
                }
                dr.Close();
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }
            finally
            {
                if (null != cn)
                {
                    cn.Close();
                    cn = null;
                }
            }
        }

        /// <summary>
        /// 双击查找
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataGridViewCompareResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The selected row is used instead of e.RowIndex; with FullRowSelect on and
            // MultiSelect off there is at most one.
            if (dataGridViewCompareResult.SelectedRows.Count < 1) return;
            SQLiteConnection cn = null;
            try
            {
                DataGridViewRow row = dataGridViewCompareResult.SelectedRows[0];
                CompareResultRecord r = (CompareResultRecord)row.Tag;
                // Details are queried only while the result holds no items, so a second
                // double-click on a row that already loaded offers reuses them without a query.
                if (r.compareResult.Items.Count < 1)
                {
                    // 从数据库中加载数据
                    cn = new SQLiteConnection(Common.ConnectString);
                    cn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(cn);
                    // The LEFT JOIN yields one row per detail and tax-item pair, plus one row with
                    // null item columns for a detail that has no items.
                    cmd.CommandText = @"SELECT DTL.id AS compare_detail_id, DTL.supplier_id, DTL.supplier_name, DTL.supplier_type,
ITEM.id AS item_id,
ITEM.taxrate_item_id, ITEM.taxrate_item_offer_name, ITEM.taxrate_value, ITEM.offer_price FROM 
(SELECT * FROM app_data_supplier_compare_detail WHERE compare_id=@compare_id) DTL 
LEFT JOIN (SELECT * FROM app_data_supplier_compare_detail_taxrate_item) ITEM 
ON ITEM.compare_detail_id=DTL.id";
                    cmd.Parameters.AddWithValue("@compare_id", r.id);
                    SQLiteDataReader dr = cmd.ExecuteReader();
                    while (dr.Read())
                    {
                        int compare_detail_id = Convert.ToInt32(dr["compare_detail_id"]);
                        int supplier_id = Convert.ToInt32(dr["supplier_id"]);
                        string supplier_name = Convert.ToString(dr["supplier_name"]);
                        string supplier_type = Convert.ToString(dr["supplier_type"]);
                        // A supplier saved without a tax item row gets nulls in every ITEM column
                        // of the LEFT JOIN. It has no offer to compare, so it is left out.
                        if (dr["item_id"] is DBNull)
                            continue;
                        int item_id = Convert.ToInt32(dr["item_id"]);
                        string taxrate_item_id = Convert.ToString(dr["taxrate_item_id"]);
                        string taxrate_item_offer_name = Convert.ToString(dr["taxrate_item_offer_name"]);
                        decimal taxrate_value = Convert.ToDecimal(dr["taxrate_value"]);
                        decimal offer_price = Convert.ToDecimal(dr["offer_price"]);

                        // Offers are looked up by the supplier id as a string, so several item
                        // rows for one supplier share the single SupplierOffer created when that
                        // supplier is first seen.
                        SupplierOffer o = r.compareResult.Items.GetItemByID(Convert.ToString(supplier_id));
                        if (null == o)
                        {
                            o = new SupplierOffer(supplier_id, supplier_name, supplier_type);
                            r.compareResult.AddSupplierOffer(o);
                        }
                        TaxrateItemOffer item = new TaxrateItemOffer(taxrate_item_id, taxrate_item_offer_name, taxrate_value);
                        item.OfferPrice = offer_price;
                        // Each item row replaces the offer's single item, so for a supplier with
                        // several item rows the last one read is kept.
                        o.TaxrateItemOffer = item;
                    }
                    // The comparison runs once, after all rows are read, so it sees every
                    // supplier's offer.
                    r.compareResult.Compare();
                    dr.Close();
                }

                // The using disposes the modal form once ShowDialog returns.
                using (FrmSupplierOfferDetail frm = new FrmSupplierOfferDetail(r.compareResult))
                    frm.ShowDialog();

            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message, "错误");
            }
            finally
            {
                if (null != cn)
                {
                    cn.Close();
                    cn = null;
                }
            }
        }
    }
}
