/*
 * Loads the software's first and last run times into Common, records the current run, and then
 * asks the user to log in, in that order, each time the main window loads. If that first login is
 * cancelled the window closes; otherwise a maximized module list opens as an MDI child inside it.
 * A successful login applies the user's menu rights to the main menu strip through
 * Common.CheckUserMenu. The menu handlers can log in again, submit a registration code, exit, or
 * open the tax rate dictionary and cost item dialogs modally.
 */
using System;
using System.Data.SQLite;
using System.Windows.Forms;

namespace LordeNix.UI
{
    /// <summary>
    /// 主窗口：MDI容器，显示模块列表，模块窗口的菜单按名称合并到主菜单
    /// </summary>
    public partial class FrmMain : Form
    {
        /// <summary>
        /// 模块列表
        /// </summary>
        private FrmModuleList _frmModuleList = null;

        public FrmMain()
        {
            InitializeComponent();
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            LoadRunTime();
            // 首次登录取消时结束程序
            if (!Login())
            {
                // The close is posted to run through the message loop after this Load handler
                // returns, rather than being done from inside Load.
                this.BeginInvoke(new MethodInvoker(this.Close));
                // Returning here means the module list is never created when login is cancelled.
                return;
            }
            _frmModuleList = new FrmModuleList();
            // Setting MdiParent before Show makes the list open inside this window as an MDI
            // child, not as a separate top-level form.
            _frmModuleList.MdiParent = this;
            _frmModuleList.WindowState = FormWindowState.Maximized;
            _frmModuleList.Show();
        }

        /// <summary>
        /// 读取首次和上次运行时间（0 为尚未运行），并记录本次运行时间
        /// </summary>
        private void LoadRunTime()
        {
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(Common.ConnectString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand(conn);
                cmd.CommandText = "SELECT first_run_time, last_run_time FROM sys_info_software";
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    // Only the first row is read; if the table is empty, Common keeps its existing
                    // run times while the update below still runs.
                    if (reader.Read())
                    {
                        long firstRunTime = Convert.ToInt64(reader["first_run_time"]);
                        long lastRunTime = Convert.ToInt64(reader["last_run_time"]);
                        // Stored values come from DateTime.ToBinary, and 0 means the software has
                        // never run, so it maps to DateTime.MinValue instead of being decoded.
                        Common.FirstRunTime = 0 == firstRunTime ? DateTime.MinValue : DateTime.FromBinary(firstRunTime);
                        Common.LastRunTime = 0 == lastRunTime ? DateTime.MinValue : DateTime.FromBinary(lastRunTime);
                    }
                }
                // The same command and open connection are reused; the values just read stay in
                // Common, so LastRunTime for this session still holds the previous run.
                cmd.CommandText = "UPDATE sys_info_software SET last_run_time=@lastRunTime";
                // ToBinary keeps the DateTime Kind along with the ticks, which matches the
                // FromBinary decoding above.
                cmd.Parameters.AddWithValue("@lastRunTime", DateTime.Now.ToBinary());
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A database error is only shown, and loading goes on to the login step.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The finally block closes the connection both when the read and update succeed
                // and when they throw.
                if (null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }
        }

        /// <summary>
        /// 登录，成功后按用户权限设置菜单
        /// </summary>
        private bool Login()
        {
            FrmLogin frmLogin = new FrmLogin();
            if (frmLogin.ShowDialog() != DialogResult.OK)
                return false;
            // Menu rights are applied only after the dialog returns OK, so a cancelled login
            // leaves the menu as it was.
            Common.CheckUserMenu(menuStrip1);
            return true;
        }

        private void menuItemLogin_Click(object sender, EventArgs e)
        {
            // The result is ignored here, so cancelling a later login keeps the window open with
            // its current menu.
            Login();
        }

        private void menuItemRegister_Click(object sender, EventArgs e)
        {
            string registerCode = Common.InputBox("注册", "请输入注册码", "");
            // Null or empty input returns without trying to register.
            if (null == registerCode || registerCode.Length < 1)
                return;
            if (Common.Register(registerCode))
                MessageBox.Show("注册成功！", "提示");
            else
                MessageBox.Show("注册失败！", "提示");
        }

        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void menuItemTaxrateDic_Click(object sender, EventArgs e)
        {
            FrmTaxrateDicView frmTaxrateDicView = new FrmTaxrateDicView();
            frmTaxrateDicView.ShowDialog();
        }

        private void menuItemCostItem_Click(object sender, EventArgs e)
        {
            // The dialog receives the shared Common.CostItems collection.
            FrmManageCostItem frmManageCostItem = new FrmManageCostItem(Common.CostItems);
            frmManageCostItem.ShowDialog();
        }
    }
}
