/*
 * Runs a tax-rate dictionary upgrade from a chosen .tru file on a background thread and reports
 * progress through FrmLogShow. Start shows the file dialog on the calling thread, stores the path
 * and launches ThreadProc; _isFinished is false from just before the launch until ThreadProc's
 * finally block. The file's first two lines name the new item and rate tables, the third lists
 * id_value level pairs separated by semicolons, and every remaining line is an SQL statement. Once
 * those statements have run, the old tables are renamed to timestamped backups and the new ones
 * take their names inside one transaction, after which Common's cached collections are cleared.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Threading;
using LordeNix;
using LordeNix.UI;
using LordeNix.BaseObject;


namespace LordeNix.Tools
{
    /// <summary>
    /// 更新税率字典
    /// </summary>
    public class UpdateTaxrateDic:ILogFormThread
    {
        #region ILogFormThread成员

        public string GetName()
        {
            return "更新税率字典";
        }

        /// <summary>
        /// Starts true, so an instance that was never started, or whose start failed, reports
        /// finished.
        /// </summary>
        private bool _isFinished = true;
        /// <summary>
        /// 是否已经结束
        /// </summary>
        public bool IsFinished()
        {
            return _isFinished;
        }

        private string _srcFileName = "";
        private Thread _thread = null;
        private FrmLogShow _frmLogShow = null;
        /// <summary>
        /// Returns false with nothing running if the dialog is cancelled or the thread cannot
        /// start; true means the work goes on in the background.
        /// </summary>
        public bool Start(FrmLogShow frmLogShow)
        { 
            _frmLogShow = frmLogShow;
            OpenFileDialog myOpenFileDialog = new OpenFileDialog();
            myOpenFileDialog.DefaultExt = ".tru";
            myOpenFileDialog.Filter = "税率字典升级文件 (*.tru)|*.tru";
            myOpenFileDialog.FilterIndex = 1;
            if (myOpenFileDialog.ShowDialog() != DialogResult.OK)
            {
                return false;
            }
            // Set before the thread starts so a caller checking IsFinished right after Start sees
            // the work as pending.
            _isFinished = false;
            try
            {
                _srcFileName = myOpenFileDialog.FileName;
                _thread = new Thread(new ThreadStart(ThreadProc));
                // The apartment state has to be set before Start; the thread then runs in a
                // single-threaded apartment.
                _thread.SetApartmentState(ApartmentState.STA);
                _thread.Start();
                return true;
            }
            catch
            {
                _isFinished = true;
                return false;
            }
        }

        /// <summary>
        /// 后台线程处理进程
        /// </summary>
        private void ThreadProc()
        {
            SQLiteConnection cn = null;
            SQLiteTransaction tran = null;
            FileStream aFile = null;
            try
            {
                cn = new SQLiteConnection(Common.ConnectString);
                cn.Open();
                //开始导入
                WriteLog("正在导入......");
                // Captured once so the backup table suffix and the logged update time come from
                // the same moment.
                string time = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                aFile = new FileStream(_srcFileName, FileMode.Open,FileAccess.Read);
                if (null == aFile)
                {
                    return;
                }
                // Encoding.Default is the system code page, so the file's text must be in that
                // encoding.
                StreamReader srcFile = new StreamReader(aFile, Encoding.Default);
                string srcItemTable = srcFile.ReadLine();
                string srcTaxrateTable = srcFile.ReadLine();
                string addTaxrateLevels = srcFile.ReadLine();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = cn;
                char[] sp = new char[] {';'};
               // Example: a third line "L1_v1;L2_v2" splits into "L1","v1" and "L2","v2"; each
               // level whose ID is absent from the cached Common.TaxrateLevels is inserted.
               string[] split=addTaxrateLevels.Split(sp);
                foreach (string item in split)
                {
                    char[] sp1 = new char[] { '_' };
                   string[] idValue=item.Split(sp1);
                    //防止已经存在
                    TaxrateLevelObject taxrateLevel=Common.TaxrateLevels.GetItemByID(idValue[0]);
                    if (null == taxrateLevel)
                    {
                        cmd.CommandText = "INSERT INTO app_dic_taxrate_level (taxrate_level_id, talrate_level_value) VALUES (@id, @value)";
                        cmd.Parameters.AddWithValue("@id", idValue[0]);
                        cmd.Parameters.AddWithValue("@value", idValue[1]);
                        cmd.ExecuteScalar();
                        // Clearing stops the next pass from adding a second @id and @value to the
                        // same command.
                        cmd.Parameters.Clear();
                    }
                }

                // The assignment in the condition loads each line as the command text, and the
                // loop ends when ReadLine returns null at end of file. These statements run before
                // the transaction begins, so a later failure leaves their effects in place.
                while ((cmd.CommandText = srcFile.ReadLine()) != null)
                {
                    cmd.ExecuteNonQuery();
                }

                //修改表名，在一个事务中：任何一步失败都回滚，原字典表保持不变
                WriteLog("正在替换字典......");
                tran = cn.BeginTransaction();
                cmd.Transaction = tran;
                // Removing the separators turns the timestamp into a 14-digit yyyyMMddHHmmss
                // suffix, so runs made in different seconds get distinct backup names.
                string ptime = time.Replace("-", "").Replace(" ", "").Replace(":", "");
                // The old tables are renamed first so their names are free for the new tables.
                cmd.CommandText = String.Format("ALTER TABLE app_dic_taxrate RENAME TO updatebak_app_dic_taxrate_{0}", ptime);
                cmd.ExecuteNonQuery();
                cmd.CommandText = String.Format("ALTER TABLE app_dic_taxrate_item RENAME TO updatebak_app_dic_taxrate_item_{0}", ptime);
                cmd.ExecuteNonQuery();
                cmd.CommandText = String.Format("ALTER TABLE {0} RENAME TO app_dic_taxrate", srcTaxrateTable);
                cmd.ExecuteNonQuery();
                cmd.CommandText = String.Format("ALTER TABLE {0} RENAME TO app_dic_taxrate_item", srcItemTable);
                cmd.ExecuteNonQuery();
                cmd.CommandText = String.Format("INSERT INTO app_log_update_taxrate (updateTime) VALUES ('{0}')", time);
                cmd.ExecuteNonQuery();
                tran.Commit();
                //重新初始化数据
                Common.CostItems = null;
                Common.Taxrates = null;
                Common.TaxrateLevels=null;
                WriteLog("更新完成！");
            }
            catch(Exception ex)
            {
                // Any failure only shows its message in the log; the thread then ends through the
                // finally block.
                WriteLog(ex.Message);
            }
            finally
            {
                // 未提交的事务在此回滚
                if (null != tran)
                {
                    tran.Dispose();
                    tran = null;
                }
                if (null != cn)
                {
                    cn.Close();
                    cn = null;
                }
                if (null != aFile)
                {
                    aFile.Close();
                    aFile = null;
                }
                // Inside finally so IsFinished turns true after success, failure or early return.
                _isFinished = true;
            }
            
        }

        /// <summary>
        /// 写日志
        /// </summary>
        private void WriteLog(string log)
        {
            // Output goes nowhere when no log window was given.
            if (null != _frmLogShow)
            {
                this._frmLogShow.WriteLog(log);
            }
        }

        #endregion
    }
}
