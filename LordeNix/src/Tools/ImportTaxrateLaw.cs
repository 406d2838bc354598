/*
 * Imports a tax-rate table from the "taxrate" sheet of an Excel 97-2003 file into the SQLite
 * database on a background thread. Start asks the user for the file and launches ThreadProc.
 * ThreadProc builds a new item tree and rate rows in two temp tables, renames the live tables to
 * timestamped backups, moves the temp tables into their place, and then replaces the cached
 * Common.Taxrates. The three lookup helpers check the in-memory dictionary first and then the temp
 * item table through _commonConnect, which is open only while ThreadProc runs. IsFinished lets the
 * log form poll for the end of the run.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Data.SQLite;
using System.Data.OleDb;

using System.Threading;
using LordeNix.BaseObject;
using LordeNix.UI;

namespace LordeNix.Tools
{
    /// <summary>
    /// 导入税率表
    /// </summary>
    public class ImportTaxrateLaw : ILogFormThread
    {
        /// <summary>
        /// 是否已完成
        /// </summary>
        bool _isFinished = true;
        /// <summary>
        /// 源文件名
        /// </summary>
        string _srcFileName = "";
        /// <summary>
        /// 线程
        /// </summary>
        Thread _thread = null;
        /// <summary>
        /// 内部用数据库连接
        /// </summary>
        SQLiteConnection _commonConnect = null;
        /// <summary>
        /// 日志输出窗口
        /// </summary>
        FrmLogShow _frmLogShow = null;

        #region ILogFormThread 成员
        /// <summary>
        /// 获取线程名称
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            return "导入税率标准";
        }
        /// <summary>
        /// 线程是否完成
        /// </summary>
        /// <returns>是否完成</returns>
        public bool IsFinished()
        {
            // This stays false from the moment Start commits to launching the thread until
            // ThreadProc's finally block ends, whether the run succeeded or failed.
            return _isFinished;
        }
        /// <summary>
        /// 启动
        /// </summary>
        /// <param name="frmLogShow">日志窗体</param>
        /// <returns>是否启动成功</returns>
        public bool Start(FrmLogShow frmLogShow)
        {
            // The log form is stored before the dialog opens, so WriteLog can reach it even if the
            // user later cancels.
            this._frmLogShow = frmLogShow;
            // The dialog accepts only .xls files because ThreadProc opens the file through Jet OLE
            // DB 4.0, which reads only the Excel 97-2003 format.
            OpenFileDialog fd = new OpenFileDialog();
            fd.DefaultExt = ".xls";
            fd.Filter = "Excel 2003 files (*.xls)|*.xls";
            fd.FilterIndex = 1;
            // On cancel no thread starts and _isFinished keeps its value, so the caller sees a
            // failed start.
            if (fd.ShowDialog() != DialogResult.OK)
            {
                return false;
            }

            _isFinished = false;
            try
            {
                _srcFileName = fd.FileName;
                // ThreadProc reads _srcFileName, so the name must be set before the thread starts.
                _thread = new Thread(ThreadProc);
                // The apartment state can only be set before Thread.Start; afterwards the call
                // throws.
                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
                return true;
            }
            catch
            {
                // If the thread could not be created or started, the flag is restored so
                // IsFinished does not report a run that never began.
                _isFinished = true;
                return false;
            }
        }
        #endregion
        /// <summary>
        /// 运行线程
        /// </summary>
        private void ThreadProc()
        {
            string connectString = "";
            // HDR=Yes treats the first sheet row as column names, which the field checks below
            // rely on. IMEX=1 makes Jet read mixed-type columns as text.
            connectString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};Extended Properties='Excel 8.0; HDR=Yes; IMEX=1'", _srcFileName);

            SQLiteConnection connect = null;
            OleDbConnection xlsConnect = null;

            // These are the shared cached dictionaries, so levels added during the import stay in
            // Common.TaxrateLevels even if the run fails.
            CALROLINObjectDictionary<TaxrateLevelObject> taxrateLevelDic = Common.TaxrateLevels;
            CALROLINObjectDictionary<TaxpayerTypeObject> taxpayerTypeDic = Common.TaxpayerTypes;
            // This starts empty and collects every item met in the sheet. On success it becomes
            // Common.Taxrates.
            CALROLINObjectDictionary<TaxrateItemObject> taxrateItemDic = new CALROLINObjectDictionary<TaxrateItemObject>();
            List<string> fieldNameList = new List<string>();
            try
            {
                // No transaction is opened, so each insert made through this connection commits at
                // once. The lookup helpers, which query the temp tables through the separate
                // _commonConnect, therefore see rows inserted earlier in the run.
                connect = new SQLiteConnection(Common.ConnectString);
                connect.Open();

                xlsConnect = new OleDbConnection(connectString);
                xlsConnect.Open();

                _commonConnect = new SQLiteConnection(Common.ConnectString);
                _commonConnect.Open();

                OleDbCommand xlsCommand = new OleDbCommand();
                xlsCommand.Connection = xlsConnect;

                OleDbDataReader xlsDataReader = null;

                SQLiteCommand command = new SQLiteCommand();
                command.Connection = connect;

                // The time is taken once, so the backup table suffix and the import log row carry
                // the same value.
                string nowDateTimeString = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                #region 准备环境，把外部文件引入到数据库
                // Dropping first clears temp tables left behind by an earlier run that stopped
                // before the rename step.
                command.CommandText = "DROP TABLE IF EXISTS main.app_dic_taxrate_temp";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE TABLE app_dic_taxrate_temp (taxrate_id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,taxrate_item_id  TEXT(40) NOT NULL,taxpayer_type_id  INTEGER NOT NULL,taxrate_level_id  INTEGER NOT NULL,taxrate_value  REAL NOT NULL)";
                command.ExecuteNonQuery();
                command.CommandText = "DROP TABLE IF EXISTS main.app_dic_taxrate_item_temp";
                command.ExecuteNonQuery();
                command.CommandText = "CREATE TABLE app_dic_taxrate_item_temp (id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,taxrate_item_id  TEXT(40) NOT NULL,parent_taxrate_item_id  TEXT(40) NOT NULL DEFAULT -1,taxrate_item_name  TEXT(256) NOT NULL,taxrate_item_showname  TEXT(128) NOT NULL,is_leaf_item  INTEGER NOT NULL DEFAULT 0)";
                command.ExecuteNonQuery();

                #endregion
                #region 检测字段存在并保存该字段
                xlsCommand.CommandText = "SELECT * FROM [taxrate$]";
                xlsDataReader = xlsCommand.ExecuteReader();

                // The schema table has one row per sheet column. Collecting the ColumnName values
                // lets FieldExists test optional columns, because reading a column that is absent
                // would throw.
                DataTable tableSchema = xlsDataReader.GetSchemaTable();
                DataTableReader reader = new DataTableReader(tableSchema);
                while (reader.Read())
                {
                    string name = Convert.ToString(reader["ColumnName"]);
                    fieldNameList.Add(name);
                }
                reader.Close();
                #endregion
                while (xlsDataReader.Read())
                {
                    // The slots hold 税目 followed by 细目1 to 细目4. taxrateItemIDFld stores each
                    // level's ID so the next level can use it as its parent.
                    string[] taxrateItemFld = { "", "", "", "", "" };
                    string[] taxrateItemIDFld = { "", "", "", "", "" };

                    if (FieldExists(fieldNameList, "税目")) taxrateItemFld[0] = Convert.ToString(xlsDataReader["税目"]).Trim();
                    if (FieldExists(fieldNameList, "细目1")) taxrateItemFld[1] = Convert.ToString(xlsDataReader["细目1"]).Trim ();
                    if (FieldExists(fieldNameList, "细目2")) taxrateItemFld[2] = Convert.ToString(xlsDataReader["细目2"]).Trim();
                    if (FieldExists(fieldNameList, "细目3")) taxrateItemFld[3] = Convert.ToString(xlsDataReader["细目3"]).Trim();
                    if (FieldExists(fieldNameList, "细目4")) taxrateItemFld[4] = Convert.ToString(xlsDataReader["细目4"]).Trim();

                    string taxrateItemName = "";
                    for (int iFld = 0; iFld < 5; iFld++)
                    {
                        // The first empty level ends the row, so any later non-empty columns in
                        // that row are ignored.
                        if (taxrateItemFld[iFld].Length == 0)
                        {
                            break;
                        }

                        // Each level's name is the hyphen-joined path from the top, e.g. "A", then
                        // "A-B", then "A-B-C". These full names are what the lookups match on.
                        if (taxrateItemName.Length == 0) taxrateItemName = taxrateItemFld[iFld];
                        else taxrateItemName += string.Format("-{0}", taxrateItemFld[iFld]);

                        string parentTaxrateItemID = "";
                        // The previous slot is always filled by the time this runs, either from an
                        // item that was found or from one inserted earlier in this row.
                        if (iFld > 0) parentTaxrateItemID = taxrateItemIDFld[iFld - 1];

                        #region 将科目体系导入到库中
                        // An empty parent ID yields null. Top-level items are then matched by full
                        // name, and deeper items by full name under their parent.
                        TaxrateItemObject parentTaxrateItem = GetTaxrateItemByID(taxrateItemDic, parentTaxrateItemID);
                        TaxrateItemObject taxrateItem = null;

                        if (null == parentTaxrateItem) taxrateItem = GetTaxrateItemByName(taxrateItemDic, taxrateItemName);
                        else taxrateItem = GetTaxrateItemAtParent(taxrateItemDic, parentTaxrateItem, taxrateItemName);
                        // An item already known reuses its ID for the next level and skips both
                        // the insert and the rate rows, so a later row that repeats a leaf adds no
                        // rates.
                        if (null != taxrateItem)
                        {
                            taxrateItemIDFld[iFld] = taxrateItem.TaxrateItemID;
                            continue;
                        }

                        bool isLeafItem = false;
                        // A level is a leaf when the next column is empty or when it is the fifth
                        // level. For "A","B","" the item "A" is a branch and "A-B" is a leaf.
                        if (iFld < 4)
                        {
                            if (taxrateItemFld[iFld + 1].Length > 0) isLeafItem = false;
                            else isLeafItem = true;
                        }
                        else isLeafItem = true;

                        taxrateItemIDFld[iFld] = TaxrateItemObject.GenerateID(taxrateItemName);
                        // Only the leaf flag is formatted into the SQL, as 0 or 1 via
                        // Convert.ToInt32. The text values travel as parameters.
                        command.CommandText = string.Format(@"INSERT INTO app_dic_taxrate_item_temp 
            (taxrate_item_id, parent_taxrate_item_id, taxrate_item_name, taxrate_item_showname, is_leaf_item)
            VALUES (@taxrateItemID, @parentTaxrateItemID, @taxrateItemName, @taxrateItemShowName, {0})",
                           Convert.ToInt32(isLeafItem));
                        // The command object is reused for every statement, so leftover parameters
                        // are cleared before new ones are added.
                        command.Parameters.Clear();
                        command.Parameters.AddWithValue("@taxrateItemID", taxrateItemIDFld[iFld]);
                        command.Parameters.AddWithValue("@parentTaxrateItemID", parentTaxrateItemID);
                        command.Parameters.AddWithValue("@taxrateItemName", taxrateItemName);
                        command.Parameters.AddWithValue("@taxrateItemShowName", taxrateItemFld[iFld]);

                        int insertedCount = command.ExecuteNonQuery();
                        command.Parameters.Clear();
                        // If the insert wrote no row, the item is not cached and no rates are
                        // stored for it, but its generated ID still stands as the parent for the
                        // next level.
                        if (insertedCount < 1)
                        {
                            continue;
                        }

                        taxrateItem = new TaxrateItemObject(taxrateItemIDFld[iFld], taxrateItemName,
                            taxrateItemFld[iFld], isLeafItem, parentTaxrateItemID);
                        taxrateItemDic.Add(taxrateItem);
                        // Attaching the item to its parent lets GetTaxrateItemAtParent find it in
                        // memory for later rows without querying the database.
                        if (null != parentTaxrateItem) parentTaxrateItem.Childs.Add(taxrateItem);

                        // Only leaf items carry rates; branch items stop here.
                        if (!isLeafItem)
                        {
                            continue;
                        }
                        #endregion
                        #region 将本科目对应的各个纳税人类型的税率入库
                        foreach (TaxpayerTypeObject taxpayerType in Common.TaxpayerTypes)
                        {
                            string taxrateValueString = null;
                            // Each taxpayer type reads its rate from a column whose header equals
                            // its type name. A type with no such column gets no rate for this
                            // item.
                            if (!FieldExists(fieldNameList, taxpayerType.TaxpayerTypeName)) continue;
                            taxrateValueString = Convert.ToString(xlsDataReader[taxpayerType.TaxpayerTypeName]);
                            // An empty cell, including a database null that Convert.ToString turns
                            // into "", means no rate for this type.
                            if (null != taxrateValueString && taxrateValueString.Length < 1)
                            {
                                continue;
                            }
                            // A cell that is not a number throws here and jumps to the outer
                            // catch, which ends the import before the table swap, so the live
                            // tables stay in place.
                            decimal taxrateValue = decimal.Parse(taxrateValueString);
                            TaxrateLevelObject taxrateLevel = null;
                            try
                            {
                                // A level's name is its percent with all its decimals (see
                                // TaxrateLevelObject), so 0.0005 does not find the 0.001 level.
                                // A level that is not found throws, and the catch turns that
                                // into null.
                                taxrateLevel = taxrateLevelDic.GetItemByName(taxrateValue.ToString("0.##########%"));
                            }
                            catch
                            {
                            }

                            if (null == taxrateLevel)
                            {
                                // The new level ID is the whole percent, e.g. 0.17 gives 17. A
                                // percent with decimals gets its value in millionths, negated
                                // so it never takes a whole percent's ID: 0.0005 gives -500.
                                taxrateLevel = new TaxrateLevelObject(taxrateValue * 100 % 1 == 0 ? Convert.ToInt32(taxrateValue * 100) : -Convert.ToInt32(taxrateValue * 1000000), taxrateValue);
                                // The new level goes directly into the live level table rather
                                // than a temp table, with the cell text as its value, so it
                                // remains even if the import stops later.
                                command.CommandText = string.Format("INSERT INTO app_dic_taxrate_level (taxrate_level_id, talrate_level_value) VALUES ({0}, {1})",
                                    taxrateLevel.ID, taxrateValueString);
                                command.ExecuteScalar();

                                // Caching the level means later cells with the same value find it
                                // by name and do not insert it again.
                                taxrateLevelDic.Add(taxrateLevel);
                            }

                            // A NULL taxrate_id lets the autoincrement key assign the ID, and the
                            // trailing select returns it through ExecuteScalar.
                            command.CommandText = string.Format(@"INSERT INTO app_dic_taxrate_temp 
            (taxrate_id, taxrate_item_id, taxpayer_type_id, taxrate_level_id, taxrate_value) 
            VALUES  (NULL, '{0}', {1}, {2}, {3}); select last_insert_rowid()",
                                            taxrateItemIDFld[iFld], taxpayerType.TaxpayerTypeID, 
                                            taxrateLevel.TaxrateLevelID, taxrateLevel.TaxrateLevelValue);

                            int taxrateID = Convert.ToInt32(command.ExecuteScalar());
                            TaxpayerTaxrateObject taxpayerTaxrate = new TaxpayerTaxrateObject(taxrateID, taxrateItem, taxpayerType, taxrateLevel);
                            // The rate is also attached to the in-memory item, so the cached tree
                            // matches the new table.
                            taxrateItem.Taxrates.Add(taxpayerTaxrate);
                        }
                        #endregion
                    }
                    // One log line per sheet row, naming the deepest level reached in that row.
                    WriteLog(string.Format("导入[{0}]税率", taxrateItemName));
                }
                xlsDataReader.Close();

                #region 备份原税率表并把新的税率表改表名为指定表名
                // Removing the separators turns the timestamp into a 14-digit yyyyMMddHHmmss
                // suffix for the backup table names.
                string bakTimeString = nowDateTimeString.Replace("-", "").Replace (" ", "").Replace(":", "");
                // The live tables are renamed first because the temp tables cannot take names that
                // are still in use.
                command.CommandText = string.Format("ALTER TABLE app_dic_taxrate RENAME TO importbak_app_dic_taxrate_{0}", bakTimeString);
                command.ExecuteNonQuery();

                command.CommandText = string.Format("ALTER TABLE app_dic_taxrate_item RENAME TO importbak_app_dic_taxrate_item_{0}", bakTimeString);
                command.ExecuteNonQuery();

                command.CommandText = "ALTER TABLE app_dic_taxrate_temp RENAME TO app_dic_taxrate";
                command.ExecuteNonQuery();

                command.CommandText = "ALTER TABLE app_dic_taxrate_item_temp RENAME TO app_dic_taxrate_item";
                command.ExecuteNonQuery();

                command.CommandText = string.Format(@"INSERT INTO app_log_import_taxrate (importTime) VALUES ('{0}')", nowDateTimeString);
                command.ExecuteNonQuery();
                #endregion

                #region 更新缓存数据
                // The cached cost items are cleared, and the item dictionary built in this run is
                // installed as the new tax-rate cache.
                Common.CostItems = null;
                Common.Taxrates = taxrateItemDic;
                #endregion
                WriteLog("导入完成！");
            }
            catch (Exception ex)
            {
                // Any failure logs only the exception message; the finally block still closes the
                // connections and ends the run.
                WriteLog(ex.Message);
            }
            finally
            {
                if (null != connect)
                {
                    connect.Close();
                    connect = null;
                }
                if (null != xlsConnect)
                {
                    xlsConnect.Close();
                    xlsConnect = null;
                }
                if (null != _commonConnect)
                {
                    _commonConnect.Close();
                    _commonConnect = null;
                }

                // This is set last, so IsFinished turns true only after all three connections are
                // closed.
                _isFinished = true;
            }
        }
        /// <summary>
        /// 在字段列表中查找指定字段是否存在
        /// </summary>
        /// <param name="fieldList">字段列表</param>
        /// <param name="fieldName">字段名</param>
        /// <returns>字段是否存在</returns>
        private bool FieldExists(List<string> fieldList, string fieldName)
        {
            // Linear search with string.CompareTo, a culture-sensitive comparison that is also
            // case-sensitive.
            foreach (string tempField in fieldList)
            {
                if (tempField.CompareTo(fieldName) == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 获取父税目类别对象下的指定名称的节点
        /// </summary>
        /// <param name="taxrateItemDic">科目字典</param>
        /// <param name="parentTaxrateItem">父科目对象</param>
        /// <param name="taxrateItemName">科目全称</param>
        /// <returns>科目对象</returns>
        private TaxrateItemObject GetTaxrateItemAtParent(CALROLINObjectDictionary<TaxrateItemObject> taxrateItemDic, 
            TaxrateItemObject parentTaxrateItem, string taxrateItemName)
        {
            TaxrateItemObject taxrateItem = null;
            try
            {
                // GetItemByName throws when no child matches; the empty catch leaves taxrateItem
                // null so the database is tried next.
                taxrateItem = parentTaxrateItem.Childs.GetItemByName(taxrateItemName);
            }
            catch
            {
            }
            if (null != taxrateItem) return taxrateItem;
            // Without the helper connection, i.e. outside ThreadProc, only the in-memory check is
            // made.
            if (null == _commonConnect) return null;

            SQLiteDataReader sqliteReader = null;
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _commonConnect;
                // The match uses the parent's ID together with the full hyphenated name, so the
                // same name under a different parent is not found.
                sqliteCommand.CommandText = @"SELECT taxrate_item_id, taxrate_item_name, is_leaf_item 
FROM app_dic_taxrate_item_temp WHERE parent_taxrate_item_id=@parentTaxrateItemID AND taxrate_item_name=@taxrateItemShowName";
                sqliteCommand.Parameters.AddWithValue("@parentTaxrateItemID", parentTaxrateItem.TaxrateItemID);
                sqliteCommand.Parameters.AddWithValue("@taxrateItemShowName", taxrateItemName);
                sqliteReader = sqliteCommand.ExecuteReader();
                if (sqliteReader.Read())
                {
                    string itemID = Convert.ToString(sqliteReader["taxrate_item_id"]);
                    string itemName = Convert.ToString(sqliteReader["taxrate_item_name"]);

                    bool isLeafItem = Convert.ToBoolean(sqliteReader["is_leaf_item"]);
                    // A row found in the temp table is rebuilt as an object and cached in both the
                    // dictionary and the parent's child list, so the next lookup stays in memory.
                    taxrateItem = new TaxrateItemObject(itemID, itemName, taxrateItemName, isLeafItem, parentTaxrateItem.TaxrateItemID);
                    taxrateItemDic.Add(taxrateItem);
                    parentTaxrateItem.Childs.Add(taxrateItem);
                }
            }
            catch
            {
            }
            finally
            {
                if (null != sqliteReader)
                {
                    sqliteReader.Close();
                    sqliteReader = null;
                }
            }

            // Null when neither memory nor the temp table holds the item. Database errors are
            // swallowed and also give null.
            return taxrateItem;
        }
        /// <summary>
        /// 获取科目对象
        /// </summary>
        /// <param name="taxrateItemDic">税目字典</param>
        /// <param name="taxrateItemID">科目的代码</param>
        /// <returns>科目对象</returns>
        private TaxrateItemObject GetTaxrateItemByID(CALROLINObjectDictionary<TaxrateItemObject> taxrateItemDic, string taxrateItemID)
        {
            TaxrateItemObject taxrateItem = null;
            // An empty ID marks a top-level level, and returning null here is what sends
            // ThreadProc to the name lookup.
            if (taxrateItemID == "") return null;
            try
            {
                taxrateItem = taxrateItemDic.GetItemByID(taxrateItemID);
            }
            catch
            {
            }
            if (null != taxrateItem) return taxrateItem;
            if (null == _commonConnect) return null;

            SQLiteDataReader sqliteReader = null;
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _commonConnect;
                sqliteCommand.CommandText = @"SELECT parent_taxrate_item_id, taxrate_item_name, taxrate_item_showname, is_leaf_item 
FROM app_dic_taxrate_item_temp WHERE taxrate_item_id=@taxrateItemID";
                sqliteCommand.Parameters.AddWithValue("@taxrateItemID", taxrateItemID);
                sqliteReader = sqliteCommand.ExecuteReader();
                if (sqliteReader.Read())
                {
                    string parentTaxrateItemID = Convert.ToString(sqliteReader["parent_taxrate_item_id"]);
                    string itemName = Convert.ToString(sqliteReader["taxrate_item_name"]);
                    string itemShowName = Convert.ToString(sqliteReader["taxrate_item_showname"]);

                    bool isLeafItem = Convert.ToBoolean(sqliteReader["is_leaf_item"]);
                    taxrateItem = new TaxrateItemObject(taxrateItemID, itemName, itemShowName, isLeafItem, parentTaxrateItemID);
                    // The rebuilt item goes into the dictionary only, not into a parent's child
                    // list.
                    taxrateItemDic.Add(taxrateItem);
                }
            }
            catch
            {
            }
            finally
            {
                if (null != sqliteReader)
                {
                    sqliteReader.Close();
                    sqliteReader = null;
                }
            }

            return taxrateItem;
        }
        /// <summary>
        /// 根据税目全名获取科目对象
        /// </summary>
        /// <param name="taxrateItemDic">税目字典</param>
        /// <param name="taxrateItemName">科目全称</param>
        /// <returns>科目对象</returns>
        private TaxrateItemObject GetTaxrateItemByName(CALROLINObjectDictionary<TaxrateItemObject> taxrateItemDic, string taxrateItemName)
        {
            TaxrateItemObject taxrateItem = null;
            try
            {
                // Used only for top-level items, where the full name equals the 税目 text.
                taxrateItem = taxrateItemDic.GetItemByName(taxrateItemName);
            }
            catch
            {
            }
            if (null != taxrateItem) return taxrateItem;
            if (null == _commonConnect) return null;

            SQLiteDataReader sqliteReader = null;
            try
            {
                SQLiteCommand sqliteCommand = new SQLiteCommand();
                sqliteCommand.Connection = _commonConnect;
                sqliteCommand.CommandText = @"SELECT parent_taxrate_item_id, taxrate_item_id, taxrate_item_showname, is_leaf_item 
FROM app_dic_taxrate_item_temp WHERE taxrate_item_name=@taxrateItemName";
                sqliteCommand.Parameters.AddWithValue("@taxrateItemName", taxrateItemName);
                sqliteReader = sqliteCommand.ExecuteReader();
                if (sqliteReader.Read())
                {
                    string parentTaxrateItemID = Convert.ToString(sqliteReader["parent_taxrate_item_id"]);
                    string itemID = Convert.ToString(sqliteReader["taxrate_item_id"]);
                    string itemShowName = Convert.ToString(sqliteReader["taxrate_item_showname"]);

                    bool isLeafItem = Convert.ToBoolean(sqliteReader["is_leaf_item"]);
                    taxrateItem = new TaxrateItemObject(itemID, taxrateItemName, itemShowName, isLeafItem, parentTaxrateItemID);
                    taxrateItemDic.Add(taxrateItem);
                }
            }
            catch
            {
            }
            finally
            {
                if (null != sqliteReader)
                {
                    sqliteReader.Close();
                    sqliteReader = null;
                }
            }

            return taxrateItem;
        }
        /// <summary>
        /// 向外部窗体写入Log
        /// </summary>
        /// <param name="log">日志</param>
        void WriteLog(string log)
        {
            // Without a log form, messages are dropped.
            if (null != _frmLogShow)
            {
                _frmLogShow.WriteLog(log);
            }
        }
    }
}
