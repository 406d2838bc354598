/*
 * Exports the tax rate dictionary as a text file of SQL statements on a background thread. Start
 * asks for the target file on the calling thread, clears the finished flag and launches
 * ThreadProc, which reads the rate levels, writes the header lines and two CREATE TABLE
 * statements, then has WriteInserts turn every item row and rate row into one INSERT line.
 * Progress and errors go to the log form through WriteLog, while the form polls IsFinished, which
 * ThreadProc sets again in its finally block on every exit path.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using LordeNix.UI;

namespace LordeNix.Tools
{
    /// <summary>
    /// 导出税率字典为升级文件（*.tru），格式即 UpdateTaxrateDic 读取的格式：
    /// 第1行税目表名，第2行税率表名，第3行税率级别（id_value，以;分隔），其后每行一条SQL语句
    /// </summary>
    public class ExportTaxrateDic : ILogFormThread
    {
        #region ILogFormThread成员

        public string GetName()
        {
            return "导出税率字典";
        }

        /// <summary>
        /// Starts true, so IsFinished reports finished while nothing runs, including after the save
        /// dialog is cancelled.
        /// </summary>
        private bool _isFinished = true;
        /// <summary>
        /// 是否已经结束
        /// </summary>
        public bool IsFinished()
        {
            return _isFinished;
        }

        private string _destFileName = "";
        private Thread _thread = null;
        private FrmLogShow _frmLogShow = null;
        public bool Start(FrmLogShow frmLogShow)
        {
            _frmLogShow = frmLogShow;
            SaveFileDialog mySaveFileDialog = new SaveFileDialog();
            mySaveFileDialog.DefaultExt = ".tru";
            mySaveFileDialog.Filter = "税率字典升级文件 (*.tru)|*.tru";
            mySaveFileDialog.FilterIndex = 1;
            if (mySaveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // Cleared before the thread starts, so the log form cannot see a finished state before
            // the work has begun.
            _isFinished = false;
            try
            {
                _destFileName = mySaveFileDialog.FileName;
                _thread = new Thread(new ThreadStart(ThreadProc));
                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
                return true;
            }
            catch
            {
                // If the thread cannot be created or started, the flag is restored so the log form
                // can be closed.
                _isFinished = true;
                return false;
            }
        }

        #endregion

        /// <summary>
        /// 后台线程处理进程
        /// </summary>
        private void ThreadProc()
        {
            SQLiteConnection cn = null;
            StreamWriter destFile = null;
            try
            {
                cn = new SQLiteConnection(Common.ConnectString);
                cn.Open();
                WriteLog("正在导出......");
                // 表名带时间，升级时目标数据文件中还没有这两个表
                string ptime = DateTime.Now.ToString("yyyyMMddHHmmss");
                string itemTable = string.Format("update_app_dic_taxrate_item_{0}", ptime);
                string taxrateTable = string.Format("update_app_dic_taxrate_{0}", ptime);

                SQLiteCommand cmd = new SQLiteCommand(cn);
                List<string> levels = new List<string>();
                cmd.CommandText = "SELECT taxrate_level_id, talrate_level_value FROM app_dic_taxrate_level ORDER BY taxrate_level_id";
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Each level becomes id_value, formatted with the invariant culture so a
                        // fractional value uses '.'; the list is joined with ';' on the third
                        // line.
                        levels.Add(string.Format(CultureInfo.InvariantCulture, "{0}_{1}", reader[0], reader[1]));
                    }
                }

                // The file is overwritten rather than appended to.
                destFile = new StreamWriter(_destFileName, false, Encoding.Default);
                destFile.WriteLine(itemTable);
                destFile.WriteLine(taxrateTable);
                destFile.WriteLine(string.Join(";", levels.ToArray()));
                // The statement text is a format string whose {0} becomes the generated table
                // name; its columns match the SELECT in the WriteInserts call for that table.
                destFile.WriteLine("CREATE TABLE {0} (id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,taxrate_item_id  TEXT(40) NOT NULL,parent_taxrate_item_id  TEXT(40) NOT NULL DEFAULT -1,taxrate_item_name  TEXT(256) NOT NULL,taxrate_item_showname  TEXT(128) NOT NULL,is_leaf_item  INTEGER NOT NULL DEFAULT 0)", itemTable);
                destFile.WriteLine("CREATE TABLE {0} (taxrate_id  INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL,taxrate_item_id  TEXT(40) NOT NULL,taxpayer_type_id  INTEGER NOT NULL,taxrate_level_id  INTEGER NOT NULL,taxrate_value  REAL NOT NULL)", taxrateTable);
                WriteLog("正在导出税目......");
                WriteInserts(cmd, destFile, "SELECT id, taxrate_item_id, parent_taxrate_item_id, taxrate_item_name, taxrate_item_showname, is_leaf_item FROM app_dic_taxrate_item ORDER BY id", itemTable);
                WriteLog("正在导出税率......");
                WriteInserts(cmd, destFile, "SELECT taxrate_id, taxrate_item_id, taxpayer_type_id, taxrate_level_id, taxrate_value FROM app_dic_taxrate ORDER BY taxrate_id", taxrateTable);
                WriteLog("导出完成！");
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
            finally
            {
                if (null != destFile)
                {
                    destFile.Close();
                    destFile = null;
                }
                if (null != cn)
                {
                    cn.Close();
                    cn = null;
                }
                // Set last, after file and connection are closed, so the close button is enabled
                // only once the file is complete or the error is logged.
                _isFinished = true;
            }
        }

        /// <summary>
        /// 把查询结果的每一行写成一条 INSERT 语句
        /// </summary>
        private void WriteInserts(SQLiteCommand cmd, StreamWriter destFile, string selectSql, string destTable)
        {
            // The command is reused for each query; the previous reader has already been disposed
            // by its using block.
            cmd.CommandText = selectSql;
            using (SQLiteDataReader reader = cmd.ExecuteReader())
            {
                // Column names come from the reader, so the INSERT column list matches the SELECT,
                // including the id keys, which are carried over.
                string[] columns = new string[reader.FieldCount];
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    columns[i] = reader.GetName(i);
                }
                while (reader.Read())
                {
                    string[] values = new string[reader.FieldCount];
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        values[i] = SqlLiteral(reader.GetValue(i));
                    }
                    destFile.WriteLine("INSERT INTO {0} ({1}) VALUES ({2})", destTable, string.Join(", ", columns), string.Join(", ", values));
                }
            }
        }

        /// <summary>
        /// SQL字面值：文本加引号（引号加倍，换行写成 char()，不断行），数值按固定格式
        /// </summary>
        private static string SqlLiteral(object value)
        {
            if (value is DBNull)
                return "NULL";
            if (value is string)
                return "'" + ((string)value).Replace("'", "''").Replace("\r", "' || char(13) || '").Replace("\n", "' || char(10) || '") + "'";
            // The invariant culture writes a rate of 0.03 as 0.03 whatever the system locale.
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// 写日志
        /// </summary>
        private void WriteLog(string log)
        {
            if (null != _frmLogShow)
            {
                this._frmLogShow.WriteLog(log);
            }
        }
    }
}
