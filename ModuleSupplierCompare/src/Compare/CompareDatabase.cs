/*
 * Saves one finished price comparison to the SQLite database as a master row, one detail row per
 * supplier offer, and a tax item row for each offer that has a tax item quote. The master row's
 * generated id links the detail rows, and each detail row's generated id links its tax item row.
 * CompareResult.Compare must have run first, since the master row stores the best offer's supplier
 * id. Any exception is shown in a message box and the method returns false.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using LordeNix;

namespace ModuleSupplierCompare.Compare
{
    /// <summary>
    /// 比价数据库
    /// </summary>
    class CompareDatabase
    {
        /// <summary>
        /// 插入数据库记录
        /// </summary>
        /// <returns></returns>
        public static bool InsertToDB(CompareResult compareResult, string compareName)
        {
            SQLiteConnection dbConnection = null;
            bool result = false;

            // A null or empty name is refused before any connection is opened.
            if (null == compareName || compareName.Length < 1)
            {
                return false;
            }

            try
            {
                dbConnection = new SQLiteConnection(Common.ConnectString);
                dbConnection.Open();

                //增加主记录
                SQLiteCommand cmd = new SQLiteCommand(dbConnection);
                // The trailing select last_insert_rowid() makes ExecuteScalar return the new row's
                // id, and the name is passed as a parameter while the numbers are formatted into
                // the text.
                cmd.CommandText = string.Format(
                    "INSERT INTO app_data_supplier_compare (id, user_id, compare_name, compare_date, best_supplier_id, qiyesuodeshui, zengzhishuijifujia) VALUES (NULL, '{0}', @compareName, '{1}', {2}, {3}, {4}); select last_insert_rowid();",
                    Common.CurrentUser.UserID, DateTime.Now.ToString("yyyy-MM-dd"), compareResult.Best.SupplierID, compareResult.QiYeSuoDeShui, compareResult.ZengZhiShuiJiFuJia);
                cmd.Parameters.Clear();
                cmd.Parameters.AddWithValue("@compareName", compareName);
                object objID = cmd.ExecuteScalar();
                // Detail rows are written only when the master insert returned an id and there is
                // at least one offer; with no offers the method returns false even though the
                // master row was saved.
                if (null != objID && compareResult.Items.Count > 0)
                {
                    int recordID = Convert.ToInt32(objID);

                    //添加供应商
                    foreach (SupplierOffer supplierOffer in compareResult.Items)
                    {
                        // Every statement runs on the one command, so each must run before the next
                        // one replaces its text and parameters.
                        cmd.CommandText = string.Format(
                            "INSERT INTO app_data_supplier_compare_detail (id, compare_id, supplier_id, supplier_name, supplier_type) VALUES (NULL, {0}, {1}, @supplierName, @supplierType); select last_insert_rowid();", 
                            recordID, supplierOffer.SupplierID);
                        cmd.Parameters.Clear();
                        cmd.Parameters.AddWithValue("@supplierName", supplierOffer.SupplierName ?? "");
                        cmd.Parameters.AddWithValue("@supplierType", supplierOffer.TaxpayerTypeName ?? "");
                        object objDetailID = cmd.ExecuteScalar();
                        if (null != objID && null != supplierOffer.TaxrateItemOffer)
                        {
                            int recordDetailID = Convert.ToInt32(objDetailID);
                            cmd.CommandText = string.Format(
                                "INSERT INTO app_data_supplier_compare_detail_taxrate_item  (compare_id, compare_detail_id, taxrate_item_id, taxrate_item_offer_name, taxrate_value, offer_price)  VALUES ({0}, {1}, @taxrateItemID, @taxrateItemOfferName, {2}, {3})",
                                recordID, recordDetailID, supplierOffer.TaxrateItemOffer.TaxrateValue, supplierOffer.TaxrateItemOffer.OfferPrice);
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@taxrateItemID", supplierOffer.TaxrateItemOffer.ID ?? "");
                            cmd.Parameters.AddWithValue("@taxrateItemOfferName", supplierOffer.TaxrateItemOffer.Name ?? "");
                            cmd.ExecuteNonQuery();
                        }
                    }

                    // Reached only after every detail and tax item insert succeeded; an exception
                    // part-way leaves the rows already written in place.
                    result = true;
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on success and on failure, so the connection is closed even after an error
                // has been shown.
                if (null != dbConnection)
                {
                    dbConnection.Close();
                    dbConnection = null;
                }
            }

            return result;
        }
    }
}
