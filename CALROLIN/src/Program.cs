/*
 * Starts the desktop app after a first-run check and a handshake with a separately loaded library.
 * Main copies a template database into the common application data folder if needed and reads the
 * stored first-run time. When that time is zero, it takes the value from an HKEY_CLASSES_ROOT key
 * or creates the key, then writes the time back to the database. It then loads LordeNix.dll,
 * passes a time-derived string and its MD5 hash to that library's static Common.AuP, and runs its
 * FrmMain only if AuP returns true.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;
using Microsoft.Win32;
using System.Security.Principal;
using System.Diagnostics;
using System.Reflection;
using System.Web.Security;

namespace CALROLIN
{
    static class Program
    {
        /// <summary>
        /// Codes for the app_type column; APP_TYPE_NOMAL is also the value returned when no row is
        /// read.
        /// </summary>
        private const int APP_TYPE_NOMAL = 0;
        private const int APP_TYPE_DEVELOPMENT = 1;
        /// <summary>
        /// Name of the HKEY_CLASSES_ROOT subkey that holds the registry copy of the first-run time.
        /// </summary>
        private const string GUID = "{D871690E-068F-4618-BF45-B6E97A7C0F98}";

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // SetCompatibleTextRenderingDefault must run before any window is created, so both
            // calls come before the first MessageBox.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // 检查数据文件
            if (!CheckDatabaseFile())
            {
                MessageBox.Show("生成数据文件失败！");
                return;
            }

            // 获取程序数据
            long first_run_time = 0;
            int app_type = 0;
            if (!GetSoftwareData(out first_run_time, out app_type))
            {
                MessageBox.Show("获取程序配置失败！");
                return;
            }

            // 检查运行时间
            switch (SetRunTime(ref first_run_time))
            {
                default:
                    MessageBox.Show("验证失败！");
                    break;
                // Result 0 exits without a message: either an elevated copy was just started by
                // CheckAdminRole or the registry step failed; -1 (an exception) falls to default.
                case 0:
                    break;
                case 1:
                    {
                        Form formMain = LoadMainForm();
                        if (null == formMain)
                        {
                            MessageBox.Show("加载主程序失败！");
                            return;
                        }
                        Application.Run(formMain);
                    }
                    break;
            }
        }

        // 检查文件路径
        private static bool CheckAppPath()
        {
            // True only when the base directory exactly equals the Program Files CALROLIN folder,
            // compared case-insensitively and including the trailing backslash.
            string path = string.Format("{0}\\CALROLIN\\", System.Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles));
            if(path.ToUpper().CompareTo(AppDomain.CurrentDomain.BaseDirectory.ToUpper()) == 0) return true;
            return false;
        }

        // 检查数据文件
        private static bool CheckDatabaseFile()
        {
            // Layout is CommonApplicationData\CALROLIN\data\data.db; DBConnectString must build
            // the same path.
            string path_root = string.Format("{0}\\CALROLIN\\", System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
            string path_data = string.Format("{0}data\\", path_root);
            string path_file = string.Format("{0}data.db", path_data);
            if (!System.IO.Directory.Exists(path_root))
                System.IO.Directory.CreateDirectory(path_root);
            if (!System.IO.Directory.Exists(path_data))
                System.IO.Directory.CreateDirectory(path_data);

            // The template base.res from the executable's folder is copied only when data.db is
            // absent, so an existing database is never overwritten.
            if (!System.IO.File.Exists(path_file))
            {
                string path_res = string.Format("{0}base.res", AppDomain.CurrentDomain.BaseDirectory);
                System.IO.File.Copy(path_res, path_file);
            }

            return System.IO.File.Exists(path_file);
        }



        private static string DBConnectString
        {
            get
            {
                SQLiteConnectionStringBuilder strbuilder = new SQLiteConnectionStringBuilder();
                strbuilder.DataSource = string.Format("{0}\\CALROLIN\\data\\data.db", System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                return strbuilder.ToString();
            }
        }

        // 获取程序数据库数据
        private static bool GetSoftwareData(out long firstRunTime, out int appType)
        {
            bool ret = false;

            SQLiteConnection dbcon = new SQLiteConnection();
            SQLiteDataReader reader = null;
            // Outputs are assigned before the try so every return path, including a caught
            // exception, leaves them defined.
            firstRunTime = 0;
            appType = APP_TYPE_NOMAL;

            try
            {
                dbcon.ConnectionString = DBConnectString;
                dbcon.Open();
                SQLiteCommand command = new SQLiteCommand();
                command.Connection = dbcon;
                command.CommandText = "SELECT first_run_time, app_type FROM sys_info_software";
                reader = command.ExecuteReader();
                // An empty table returns false here; the finally block still closes the reader and
                // connection.
                if (!reader.Read()) return ret;
                firstRunTime = Convert.ToInt64(reader["first_run_time"]);
                appType = Convert.ToInt32(reader["app_type"]);
                ret = true;
            }
            catch(Exception ec)
            {
                MessageBox.Show(ec.Message);
            }
            finally
            {
                if (null != reader)
                {
                    reader.Close();
                    reader = null;
                }
                dbcon.Close();
            }

            return ret;
        }

        // 保存数据库中首次运行时间
        // 0=过期  1=首次运行或正常运行  -1=功能不可用
        private static int SetRunTime(ref long firstRunTime)
        {
            // Stays -1 if anything in the try throws, which Main reports as a verification
            // failure.
            int ret = -1;

            SQLiteConnection dbcon = new SQLiteConnection();
            try
            {
                DateTime now = DateTime.Now;
                // Zero marks a first run. The registry call may replace the fresh timestamp with
                // an earlier stored one, and a stored zero is replaced by now again.
                if (0 == firstRunTime)
                {
                    firstRunTime = now.ToBinary(); // 首次运行
                    if (!OperateFirstRunTimeAtRegister(ref firstRunTime))
                    {
                        // 取数据失败，提示试用过期
                        ret = 0;
                        return ret;
                    }
                    if (0 == firstRunTime) firstRunTime = now.ToBinary();
                }

                dbcon.ConnectionString = DBConnectString;
                dbcon.Open();

                SQLiteCommand command = new SQLiteCommand();
                command.Connection = dbcon;
                // A non-zero time from the database is written back unchanged. The UPDATE has no
                // WHERE clause, so every row of sys_info_software gets the value.
                command.CommandText = string.Format("UPDATE sys_info_software SET first_run_time={0}", firstRunTime);
                command.ExecuteNonQuery();
                ret = 1;
            }
            catch(Exception ec)
            {
                MessageBox.Show(ec.Message);
            }
            finally
            {
                dbcon.Close();
            }

            return ret;
        }

        // 操作注册表中首次运行时间
        private static bool OperateFirstRunTimeAtRegister(ref long firstRunTime)
        {
            // Without administrator rights this returns false before touching the registry, so
            // SetRunTime returns 0 and Main exits.
            if (!CheckAdminRole())
                return false;

            RegistryKey classesRoot = Registry.ClassesRoot;
            bool ret = false;
            try
            {
                // 根据GUID查询是否存在子键
                RegistryKey subkey = classesRoot.OpenSubKey(Program.GUID);
                if (null == subkey)
                {
                    // 子键不存在，创建子键，插入数据
                    subkey = classesRoot.CreateSubKey(Program.GUID);
                    // A missing key means no earlier run was recorded here, so the caller's new
                    // timestamp becomes the stored one.
                    subkey.SetValue("SystemValue", firstRunTime);
                    ret = true;
                }
                else
                {
                    // 子键存在，获取数据
                    firstRunTime = Convert.ToInt64(subkey.GetValue("SystemValue", 0));
                    ret = true;
                }

            }
            catch
            {
            }
            finally
            {
                // The empty catch turns any registry exception into a false result.
                classesRoot.Close();
            }
            return ret;
        }

        private static bool CheckAdminRole()
        {
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);

            if (principal.IsInRole(WindowsBuiltInRole.Administrator/*管理员*/))
            {
                return true;
            }
            else
            {
                // A non-administrator session starts a new copy of this executable with the runas
                // verb and reports false. If Process.Start throws, the exception reaches
                // SetRunTime's catch and yields -1.
                ProcessStartInfo info = new ProcessStartInfo();
                info.UseShellExecute = true;
                info.WorkingDirectory = Environment.CurrentDirectory;
                info.FileName = Application.ExecutablePath;
                info.Verb = "runas";
                Process.Start(info);
                return false;
            }
        }

        // 加载程序
        private static Form LoadMainForm()
        {
            Form ret = null;

            string class_library_file = string.Format("{0}LordeNix.dll", AppDomain.CurrentDomain.BaseDirectory);
            Assembly library = Assembly.LoadFrom(class_library_file);
            if(null != library)
            {
                bool hide = false;
                Type[] types = library.GetTypes();
                foreach (Type item in types)
                {
                    // Only the last type named Common decides hide; with no such type hide stays
                    // false and no form is returned.
                    if(item.Name.CompareTo("Common") == 0)
                    {
                        // Unix seconds are turned into digits, then mapped through NStoMS; the
                        // hash wraps that string in the same fixed text on both sides and comes
                        // back as uppercase hex MD5.
                        string ms = NStoMS(Convert.ToString(DateTimeToUnixTimestamp(DateTime.Now)));
                        string md5 = FormsAuthentication.HashPasswordForStoringInConfigFile("YOUR_AUTH_SALT" + ms + "YOUR_AUTH_SALT", "MD5");

                        // AuP is invoked as a public static method with (mapped string, hash), and
                        // its result is read as a boolean.
                        hide = Convert.ToBoolean(item.InvokeMember("AuP", BindingFlags.InvokeMethod | BindingFlags.Static | BindingFlags.Public, null, null, new object[] { ms, md5 }));
                    }
                }
                if (!hide) return null;

                foreach (Type item in types)
                {
                    if (item.Name.CompareTo("FrmMain") == 0)
                    {
                        // Activator needs a public parameterless constructor; a type that is not a
                        // Form gives null through the as cast.
                        ret = Activator.CreateInstance(item) as Form;
                    }
                }
            }

            return ret;
        }

        // 将DateTime类型的时间转化为UnixTimestamp时间戳
        private static long DateTimeToUnixTimestamp(DateTime dateTime)
        {
            long unixTimestamp = 0;
            // The local-time epoch is subtracted from a local time, so the difference equals
            // seconds since the Unix epoch.
            System.DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            // Convert.ToInt64 rounds the fractional seconds to the nearest whole number.
            unixTimestamp = Convert.ToInt64((dateTime - start).TotalSeconds);
            return unixTimestamp;
        }

        // 数字串转字母串
        private static string NStoMS(string ns)
        {
            string ret = "";
            int pos = 0;
            // Input must contain only '0' to '9'; any other character gives an index outside 0..9
            // and throws IndexOutOfRangeException.
            for (int i = 0; i < ns.Length; i++)
            {
                char tmp = ns[i];
                int ti = Convert.ToInt32(tmp) - zerocode;
                // The row is the previous digit (0 for the first), the column the current digit:
                // "12" takes keyMap[0][1], then keyMap[1][2].
                char tc = keyMap[pos][ti];
                ret += tc;
                pos = ti;
            }
            return ret;
        }

        /// <summary>
        /// Ten rows of ten characters, indexed by previous digit and current digit, so equal digits
        /// map differently depending on what precedes them.
        /// </summary>
        private static char[][] keyMap = new char[][] {
            new char[]{'f', '3', '7', 'b', 'z', 'A', 'X', '0', 'q', '8'},
            new char[]{'z', 'e', '8', 'L', 'c', '0', '2', 'p', 'm', 'n'},
            new char[]{'0', '5', '7', '$', 'b', 's', 'y', 'u', 'o', 'w'},
            new char[]{'1', 'a', '2', 'b', '3', '*', '4', 'd', '5', 'e'},
            new char[]{'b', '0', 'c', '&', '8', 'i', '#', 'j', 'k', 'l'},
            new char[]{'w', 'r', 't', '3', '6', '9', 'z', 'c', 'x', 'd'},
            new char[]{'9', 'h', '7', 'n', '5', '2', 'x', 'l', 'Q', 'A'},
            new char[]{'r', 'b', '2', '4', 'z', 'g', 'h', 'w', 'y', 'c'},
            new char[]{'h', 'e', 'l', '0', 'w', 'r', 'd', '!', '#', 'v'},
            new char[]{'*', '7', '&', '@', 'd', '9', '5', 'v', 'E', 'P'}
        };

        /// <summary>
        /// Code of '0', subtracted to turn a digit character into its value 0..9.
        /// </summary>
        private static int zerocode = Convert.ToInt32('0');
    }
}
