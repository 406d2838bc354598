/*
 * Static hub for the application. It gates the database connection string and the trial and clock
 * checks behind a short-lived key check in AuP. It lazily loads and caches tax and cost reference
 * data from a SQLite database, and reads and stores the registration code. It also enables menu
 * items by user type and supplies MD5 hex hashing and a small input dialog. AuP must succeed
 * before ConnectString yields a usable value, so every loader depends on it being called first.
 * Loading tax rate items and cost items pulls in taxpayer types and tax rate levels, so the caches
 * fill in that order on first use.
 */
using System;
using System.Data.SQLite;
using LordeNix.BaseObject;
using System.Windows.Forms;
using System.Drawing;
using System.Web.Security;
using LordeNix.Tools;
using System.Security.Cryptography;
using LordeNix.Auth;
using Microsoft.Win32;

namespace LordeNix
{
    public class Common
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string ConnectString
        {
            get
            {
                // Returns an empty string unless _authKey equals the same literal that AuP stores
                // on success, so nothing can reach the database before that call.
                string key = "AUTH_KEY_PLACEHOLDER";
                if (_authKey.CompareTo(key) != 0)
                    return "";
                // The string is built once and cached, so the data source path is fixed by the
                // first successful read.
                if (_connectString.Length <= 0)
                {
                    SQLiteConnectionStringBuilder sb = new SQLiteConnectionStringBuilder();
                    // The database file is data.db under a data folder inside the machine-wide
                    // common application data folder, joined with backslashes for Windows paths.
                    sb.DataSource = string.Format("{0}\\CALROLIN\\data\\data.db", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
                    _connectString = sb.ToString();
                }
                return _connectString;
            }
        }
        /// <summary>
        /// 授权验证
        /// </summary>
        /// <param name="p10"></param>
        /// <param name="p2"></param>
        /// <returns></returns>
        public static bool AuP(string p10, string p2)
        {
            // p10 carries an encoded Unix time in seconds, which MStoNS turns back into digit
            // text. The call fails when more than 5 seconds have passed since then: with now at
            // 1000, a decoded 996 gives 4 and passes, while 994 gives 6 and fails.
            long o = DateTimeToUnixTimestamp(System.DateTime.Now);
            string k = MStoNS(p10);
            // If a character of p10 is not found in the expected keyMap row, decoding produces a
            // non-digit or indexes row -1. The call then throws instead of returning false.
            long s = System.Convert.ToInt64(k);
            if (o - s > 5)
                return false;
            // p2 must equal the uppercase hex MD5 that FormsAuthentication produces for p10
            // wrapped in the same fixed literal on both sides.
            if (p2.CompareTo(FormsAuthentication.HashPasswordForStoringInConfigFile("YOUR_AUTH_SALT" + p10 + "YOUR_AUTH_SALT", "MD5")) != 0)
                return false;
            // Storing the key unlocks ConnectString, TimeChecked and IsTrial for the rest of the
            // process, because the field is static.
            _authKey = "AUTH_KEY_PLACEHOLDER";
            return true;
        }
        #region 验证KEY
        private static long DateTimeToUnixTimestamp(DateTime dateTime)
        {
            long unixTimestamp = 0;
            // The epoch is shifted to local time so that it can be subtracted from a local
            // DateTime.Now. Convert.ToInt64 then rounds the seconds to a whole number.
            DateTime start = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
            unixTimestamp = Convert.ToInt64((dateTime - start).TotalSeconds);
            return unixTimestamp;
        }
        /// <summary>
        /// Chained decoding. Each input character is looked up in the keyMap row picked by the
        /// previous output digit, with row 0 for the first character. Its column becomes the next
        /// output digit, so the output has the same length as the input.
        /// </summary>
        private static string MStoNS(string ms)
        {
            string ns = "";
            int i = 0;
            for (int x = 0; x < ms.Length; x++)
            {
                char c = ms[x];
                int n = CharJ(i, c);
                // Adding zerocode maps 0..9 to '0'..'9'. A -1 from CharJ gives the character just
                // before '0'.
                ns += Convert.ToChar(n + zerocode);
                // The digit just found picks the row for the next character, so one wrong
                // character changes how every later character is read.
                i = n;
            }
            return ns;
        }

        /// <summary>
        /// 获取字符序
        /// </summary>
        /// <param name="mi">序号</param>
        /// <param name="c">字符</param>
        /// <returns></returns>
        private static int CharJ(int mi, char c)
        {
            // Linear search of row mi that returns the column 0..9 of c, or -1 when c is absent.
            // mi must be 0..9, or indexing keyMap throws.
            for (int i = 0; i < 10; i++)
            {
                if (keyMap[mi][i] == c)
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Ten rows of ten characters. Row and column together define the decoding used by MStoNS
        /// and CharJ.
        /// </summary>
        static char[][] keyMap = new char[][] {
            new char[]{'f', '3', '7', 'b', 'z', 'A', 'X', '0', 'q', '8'},
            new char[]{'z', 'e', '8', 'L', 'c', '0', '2', 'p', 'm', 'n'},
            new char[]{'0', '5', '7', '$', 'b', 's', 'y', 'u', 'o', 'w'},
            new char[]{'1', 'a', '2', 'b', '3', '*', '4', 'd', '5', 'e'},
            new char[]{'b', '0', 'c', '&', '8', 'i', '#', 'j', 'k', 'l'},
            new char[]{'w', 'r', 't', '3', '6', '9', 'z', 'c', 'x', 'd'},
            new char[]{'9', 'h', '7', 'n', '5', '2', 'x', 'l', 'Q', 'A'},
            new char[]{'r', 'b', '2', '4', 'z', 'g', 'h', 'w', 'y', 'c'},
            new char[]{'h', 'e', 'l', '0', 'w', 'r', 'd', '!', '#', 'v'},
            new char[]{'*', '7', '&', '@', 'd', '9', '5', 'v', 'E', 'P'},

        };
        /// <summary>
        /// Character code of '0', used to turn a column number into its digit character.
        /// </summary>
        static int zerocode = Convert.ToInt32('0');
        #endregion
        /// <summary>
        /// 授权凭据
        /// </summary>
        private static string _authKey = "";

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        private static string _connectString = "";

        /// <summary>
        /// 应用程序路径
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// Nothing in this class assigns it, so it stays DateTime.MinValue until FirstRunTime is
        /// set. IsTrial measures its 60-day window from this value.
        /// </summary>
        private static DateTime _firstRunTime;

        /// <summary>
        /// 软件第一次运行时间
        /// </summary>
        public static DateTime FirstRunTime
        {
            get { return Common._firstRunTime; }
            set { Common._firstRunTime = value; }
        }

        /// <summary>
        /// Compared with the clock by TimeChecked. If it is left at DateTime.MinValue, every
        /// current time passes.
        /// </summary>
        private static DateTime _lastRunTime;

        /// <summary>
        /// 软件最后一次运行时间
        /// </summary>
        public static DateTime LastRunTime
        {
            get { return _lastRunTime; }
            set { _lastRunTime = value; }
        }

        /// <summary>
        /// 系统时间合法性检查
        /// </summary>
        public static bool TimeChecked
        {
            get
            {
                // Returns false before AuP has succeeded. Otherwise it is true only when the clock
                // is not earlier than LastRunTime, so a clock set back before the last recorded
                // run reads as false.
                string key = "AUTH_KEY_PLACEHOLDER";
                if (_authKey.CompareTo(key) != 0)
                    return false;
                return System.DateTime.Now >= LastRunTime;
            }
        }

        /// <summary>
        /// 是否是试用版本
        /// </summary>
        public static bool IsTrial
        {
            get
            {
                // Needs the AuP key, a passing TimeChecked, and fewer than 60 days since
                // FirstRunTime. For example, 59.9 days gives true and exactly 60 days gives false.
                // If FirstRunTime is left at MinValue, the span is far larger than 60 days and
                // this is false.
                string key = "AUTH_KEY_PLACEHOLDER";
                if (_authKey.CompareTo(key) != 0)
                    return false;
                TimeSpan ts = DateTime.Now - FirstRunTime;
                return TimeChecked && (ts.TotalDays < 60);
            }
        }

        /// <summary>
        /// 当前登陆用户
        /// </summary>
        private static UserObject _currentUser = null;

        /// <summary>
        /// 当前登陆用户
        /// </summary>
        public static UserObject CurrentUser
        {
            get { return _currentUser; }
            set { _currentUser = value; }
        }

        private static Log _log = null;

        /// <summary>
        /// 日志
        /// </summary>
        public static Log Log
        {
            get
            {
                if (null == _log)
                {
                    // The log is created on first access in a log folder under the application
                    // path. The remaining arguments are passed as they stand.
                    _log = Log.CreateLog(String.Format("{0}\\log", ApplicationPath), "", 15, Log.LOG_LEVEL0, 0);
                }
                return _log;
            }
        }


        #region 成本基础数据
        /// <summary>
        /// 缓存税率逻辑项对象集
        /// </summary>
        private static CALROLINObjectDictionary<TaxrateItemObject> _taxrateDic = null;

        /// <summary>
        /// 获取税率对象集
        /// </summary>
        public static CALROLINObjectDictionary<TaxrateItemObject> Taxrates
        {
            get
            {
                // Loaded on first read. Assigning null through the setter forces a reload on the
                // next read.
                if (null == _taxrateDic)
                {
                    _taxrateDic = GetTaxrateItemDic();
                }
                return _taxrateDic;
            }
            set
            {
                _taxrateDic = value;
            }
        }

        /// <summary>
        /// 缓存成本项对象集
        /// </summary>
        private static CALROLINObjectDictionary<CostItemObject> _costItemDic = null;

        /// <summary>
        /// 缓存有效的成本项对象集(leaf='1')
        /// </summary>
        private static CALROLINObjectDictionary<CostItemObject> _validCostItemDic = null;

        /// <summary>
        /// 成本项对象集
        /// </summary>
        public static CALROLINObjectDictionary<CostItemObject> CostItems
        {
            get
            {
                if (null == _costItemDic)
                {
                    // An empty filter loads every cost item. Assigning null through the setter
                    // forces a reload on the next read.
                    _costItemDic = GetCostItemList("");
                }
                return _costItemDic;
            }
            set { _costItemDic = value; }
        }

        /// <summary>
        /// 缓存纳税人类型对象集
        /// </summary>
        private static CALROLINObjectDictionary<TaxpayerTypeObject> _taxpayerTypeDic = null;

        /// <summary>
        /// 纳税人类型
        /// </summary>
        public static CALROLINObjectDictionary<TaxpayerTypeObject> TaxpayerTypes
        {
            get
            {
                if (null == _taxpayerTypeDic)
                {
                    _taxpayerTypeDic = GetTaxpayerTypeDic();
                }
                return _taxpayerTypeDic;
            }
            set
            {
                // The setter ignores value and clears the cache, so any assignment forces a reload
                // on the next read.
                _taxpayerTypeDic = null;
            }
        }

        /// <summary>
        /// 缓存税率级别对象集
        /// </summary>
        private static CALROLINObjectDictionary<TaxrateLevelObject> _taxrateLevelDic = null;

        /// <summary>
        /// 税率级别
        /// </summary>
        public static CALROLINObjectDictionary<TaxrateLevelObject> TaxrateLevels
        {
            get
            {
                if (null == _taxrateLevelDic)
                {
                    _taxrateLevelDic = GetTaxrateLevelDic();
                }
                return _taxrateLevelDic;
            }
            set
            {
                // As with TaxpayerTypes, any assignment only clears the cache and does not store
                // the value.
                _taxrateLevelDic = null;
            }
        }
        #endregion

        #region 注册相关

        /// <summary>
        /// 可编辑项窗体底线Color
        /// </summary>
        private static Color _lineColor = Color.FromArgb(220, 184, 130);

        /// <summary>
        /// 可编辑项窗体底线Color
        /// </summary>
        public static Color LineColor
        {
            get
            {
                return _lineColor;
            }
        }

        /// <summary>
        /// 表示程序是否已经注册
        /// </summary>
        private static bool _registered = false;

        /// <summary>
        /// 判断程序是否已经注册
        /// </summary>
        public static bool IsRegistered
        {
            get
            {
                // Only success is cached. Once true, it never checks again. A false result repeats
                // the database read and the code check on every access.
                if (_registered)
                    return _registered;
                string message = "";
                // The message returned by CheckRegisterCode is discarded here.
                _registered = LordeNix.Auth.Register.CheckRegisterCode(GetRegisterCodeFromLocal(), out message);
                return _registered;
            }
        }
        #endregion

        #region 数据库操作
        /// <summary>
        /// 获取税率逻辑项数据对象集
        /// </summary>
        /// <returns></returns>
        private static CALROLINObjectDictionary<TaxrateItemObject> GetTaxrateItemDic()
        {
            // The left joins yield one row per item-and-rate pair. An item with no rates appears
            // once with null rate columns, and an item with several rates repeats once per rate.
            CALROLINObjectDictionary<TaxrateItemObject> dic = new CALROLINObjectDictionary<TaxrateItemObject>();

            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(ConnectString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                // Ordering by ri.id matters for linking. A parent is found only if its row came
                // earlier, so a child whose parent has a larger id is added without being attached
                // to it.
                cmd.CommandText = string.Format
                    ("SELECT ri.id, ri.taxrate_item_id, ri.taxrate_item_name, ri.taxrate_item_showname, ri.is_leaf_item, ri.parent_taxrate_item_id, r.taxrate_id, p.taxpayer_type_id, r.taxrate_level_id FROM app_dic_taxrate_item ri " +
                        " LEFT JOIN app_dic_taxrate r ON r.taxrate_item_id=ri.taxrate_item_id " +
                        " LEFT JOIN app_dic_taxpayer_type p ON p.taxpayer_type_id=r.taxpayer_type_id " +
                        " ORDER BY ri.id, p.taxpayer_type_id");
                SQLiteDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int id = Convert.ToInt32(reader["id"]);
                    string taxrateItemId = Convert.ToString(reader["taxrate_item_id"]);
                    string taxrateItemName = Convert.ToString(reader["taxrate_item_name"]);
                    string taxrateItemShowName = Convert.ToString(reader["taxrate_item_showname"]);
                    bool isLeafItem = Convert.ToBoolean(reader["is_leaf_item"]);
                    string parentTaxrateItemId = Convert.ToString(reader["parent_taxrate_item_id"]);
                    string taxrateId = null;
                    // Ordinals 6, 7 and 8 are the positions of taxrate_id, taxpayer_type_id and
                    // taxrate_level_id in the select list. Reordering the columns requires
                    // updating them.
                    if (false == reader.IsDBNull(6))
                        taxrateId = Convert.ToString(reader["taxrate_id"]);
                    string taxpayerTypeID = null;
                    if (false == reader.IsDBNull(7))
                        taxpayerTypeID = Convert.ToString(reader["taxpayer_type_id"]);
                    string taxrateLevelID = null;
                    if (false == reader.IsDBNull(8))
                        taxrateLevelID = Convert.ToString(reader["taxrate_level_id"]);

                    TaxrateItemObject item = null;
                    // Any exception from the lookup is treated as not found.
                    try
                    {
                        item = dic.GetItemByID(taxrateItemId);
                    }
                    catch { }
                    // The first row for an item creates it. Repeated rows for the same item only
                    // add rates.
                    if (null == item)
                    {
                        item = new TaxrateItemObject(
                            taxrateItemId,
                            taxrateItemName,
                            taxrateItemShowName,
                            isLeafItem,
                            parentTaxrateItemId);

                        TaxrateItemObject parentItem = null;
                        try
                        {
                            if (null != parentTaxrateItemId && parentTaxrateItemId.Length > 0)
                                parentItem = dic.GetItemByID(parentTaxrateItemId);
                        }
                        catch { }
                        if (null != parentItem)
                        {
                            // Only here are children linked into their parent's Childs list.
                            parentItem.Childs.Add(item);
                        }

                        dic.Add(item);
                    }

                    // A row with a null taxrate_id leaves the item without an entry for that row.
                    if (null != taxrateId)
                    {
                        // These reads may load the TaxpayerTypes and TaxrateLevels caches through
                        // their own connections while this reader is still open.
                        TaxpayerTypeObject tt = TaxpayerTypes.GetItemByID(taxpayerTypeID);
                        TaxrateLevelObject tl = TaxrateLevels.GetItemByID(taxrateLevelID);

                        TaxpayerTaxrateObject tr = new TaxpayerTaxrateObject(Convert.ToInt32(taxrateId), item, tt, tl);
                        item.Taxrates.Add(tr);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the rows gathered so far are returned, and the Taxrates getter caches
                // them, so the load is not retried until the cache is cleared.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (null != conn)
                {
                    // Closing in finally releases the connection on both the success and the error
                    // path.
                    conn.Close();
                    conn = null;
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取成本项列表
        /// </summary>
        /// <returns>成本项列表</returns>
        public static CALROLINObjectDictionary<CostItemObject> GetCostItemList(string whereExpression)
        {
            // whereExpression is inserted verbatim between the joins and ORDER BY. It must be
            // empty or a complete clause that can use the aliases c, ri, r and p, such as "WHERE
            // c.cost_item_id > 10".
            CALROLINObjectDictionary<CostItemObject> dic = new CALROLINObjectDictionary<CostItemObject>();

            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(ConnectString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = string.Format
                (@"SELECT c.cost_item_id, c.cost_item_name, c.taxrate_item_id, r.taxrate_id, p.taxpayer_type_id, r.taxrate_level_id FROM app_cfg_cost_item c
                    LEFT JOIN app_dic_taxrate_item ri ON ri.taxrate_item_id=c.taxrate_item_id
                    LEFT JOIN app_dic_taxrate r ON r.taxrate_item_id=ri.taxrate_item_id
                    LEFT JOIN app_dic_taxpayer_type p ON p.taxpayer_type_id=r.taxpayer_type_id {0} ORDER BY c.cost_item_id", whereExpression);
                SQLiteDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int costItemID = Convert.ToInt32(reader["cost_item_id"]);
                    string costItemName = Convert.ToString(reader["cost_item_name"]);
                    string taxrateItemID = Convert.ToString(reader["taxrate_item_id"]);
                    string taxrateId = null;
                    // Ordinals 3, 4 and 5 are the positions of taxrate_id, taxpayer_type_id and
                    // taxrate_level_id in this select list.
                    if (false == reader.IsDBNull(3))
                        taxrateId = Convert.ToString(reader["taxrate_id"]);
                    string taxpayerTypeID = null;
                    if (false == reader.IsDBNull(4))
                        taxpayerTypeID = Convert.ToString(reader["taxpayer_type_id"]);
                    string taxrateLevelID = null;
                    if (false == reader.IsDBNull(5))
                        taxrateLevelID = Convert.ToString(reader["taxrate_level_id"]);

                    CostItemObject item = null;
                    try
                    {
                        item = dic.GetItemByID(Convert.ToString(costItemID));
                    }
                    catch { }
                    if (null == item)
                    {
                        // The first row of each cost item creates it, looking up its tax rate item
                        // in the Taxrates collection, which may trigger that collection's own
                        // load.
                        TaxrateItemObject tir = Taxrates.GetItemByID(taxrateItemID);
                        item = new CostItemObject(costItemID, costItemName, tir);
                        dic.Add(item);
                    }

                    //添加税率
                    if (null != taxpayerTypeID)
                    {
                        // Each joined rate row is appended to the Taxrates list of the item's
                        // TaxrateItem rather than stored on the cost item itself.
                        TaxpayerTypeObject tt = TaxpayerTypes.GetItemByID(taxpayerTypeID);
                        TaxrateLevelObject tl = TaxrateLevels.GetItemByID(taxrateLevelID);

                        TaxpayerTaxrateObject tr = new TaxpayerTaxrateObject(Convert.ToInt32(taxrateId), item.TaxrateItem, tt, tl);
                        item.TaxrateItem.Taxrates.Add(tr);
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the cost items read so far are returned, and CostItems caches whatever
                // comes back.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取纳税人类型
        /// </summary>
        /// <returns></returns>
        private static CALROLINObjectDictionary<TaxpayerTypeObject> GetTaxpayerTypeDic()
        {
            // Returns the cached collection when one is already set, so the table is read only
            // while the cache is empty.
            if (null != _taxpayerTypeDic)
                return _taxpayerTypeDic;
            CALROLINObjectDictionary<TaxpayerTypeObject> dic = new CALROLINObjectDictionary<TaxpayerTypeObject>();
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(ConnectString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                // SELECT * is read by column name, so only taxpayer_type_id and taxpayer_type_name
                // need to exist.
                cmd.CommandText = string.Format("SELECT * FROM app_dic_taxpayer_type ORDER BY taxpayer_type_id");
                SQLiteDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int taxpayerTypeId = Convert.ToInt32(reader["taxpayer_type_id"]);
                    string taxpayerTypeName = Convert.ToString(reader["taxpayer_type_name"]);
                    TaxpayerTypeObject item = new TaxpayerTypeObject(taxpayerTypeId, taxpayerTypeName);
                    dic.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }

            return dic;
        }

        /// <summary>
        /// 获取税率级别
        /// </summary>
        /// <returns></returns>
        private static CALROLINObjectDictionary<TaxrateLevelObject> GetTaxrateLevelDic()
        {
            CALROLINObjectDictionary<TaxrateLevelObject> dic = new CALROLINObjectDictionary<TaxrateLevelObject>();
            SQLiteConnection conn = null;
            try
            {
                conn = new SQLiteConnection(ConnectString);
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT * FROM app_dic_taxrate_level ORDER BY taxrate_level_id";
                SQLiteDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    int taxrateLevelId = Convert.ToInt32(reader["taxrate_level_id"]);
                    // The value is read by this exact column name, so the table column must be
                    // spelled the same way.
                    decimal taxrateLevelValue = Convert.ToDecimal(reader["talrate_level_value"]);
                    TaxrateLevelObject item = new TaxrateLevelObject(taxrateLevelId, taxrateLevelValue);
                    dic.Add(item);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }

            return dic;
        }
        #endregion

        /// <summary>
        /// 从本地取得注册码
        /// </summary>
        /// <returns></returns>
        private static string GetRegisterCodeFromLocal()
        {
            RegistryKey infokey = Registry.CurrentUser.OpenSubKey("software", false);
            string registerCode = "";

            // Only the first row of register_info is used. Any exception while opening or reading
            // is swallowed, and an empty string is returned.
            SQLiteConnection conn = new SQLiteConnection();
            SQLiteDataReader reader = null;
            try
            {
                conn.ConnectionString = ConnectString;
                conn.Open();
                SQLiteCommand cmd = new SQLiteCommand();
                cmd.Connection = conn;
                cmd.CommandText = "SELECT machine_code, register_code FROM register_info";
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    registerCode = Convert.ToString(reader["register_code"]);
                }
            }
            catch { }
            finally
            {
                conn.Close();
            }
            return registerCode;
        }

        /// <summary>
        /// 注册
        /// </summary>
        /// <param name="registerCode">注册码</param>
        /// <returns></returns>
        public static bool Register(string registerCode)
        {
            bool result = false;
            string message = "";
            // The code is validated first. Nothing is written when the check fails.
            if (LordeNix.Auth.Register.CheckRegisterCode(registerCode, out message))
            {
                SQLiteConnection conn = new SQLiteConnection();
                try
                {
                    conn.ConnectionString = ConnectString;
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand();
                    cmd.Connection = conn;
                    // Deleting before inserting keeps at most one row, which is the single row
                    // GetRegisterCodeFromLocal reads. The two statements do not run in a
                    // transaction, so a failed insert leaves the table empty and returns false.
                    cmd.CommandText = "DELETE FROM register_info";
                    cmd.ExecuteNonQuery();
                    cmd.CommandText = "INSERT INTO register_info (machine_code, register_code) VALUES (@machineCode, @registerCode)";
                    // The text CheckRegisterCode placed in message is stored as machine_code.
                    cmd.Parameters.AddWithValue("@machineCode", message);
                    cmd.Parameters.AddWithValue("@registerCode", registerCode);
                    cmd.ExecuteNonQuery();
                    result = true;
                }
                catch { }
                finally
                {
                    conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 菜单控制
        /// </summary>
        /// <param name="menu"></param>
        public static void CheckUserMenu(MenuStrip menu)
        {
            // Only the second level is touched: each top menu's drop-down items. Top items and
            // deeper submenus keep their state, and every top-level entry must be a
            // ToolStripMenuItem or the cast throws.
            foreach (ToolStripMenuItem menuItem0 in menu.Items)
            {
                foreach (ToolStripItem menuItem in menuItem0.DropDownItems)
                {
                    if (null == CurrentUser)
                    {
                        // Tag -1 marks an item open to everyone. With nobody logged in, every
                        // other item is disabled.
                        if (Convert.ToInt32(menuItem.Tag) == -1)
                            menuItem.Enabled = true;
                        else
                            menuItem.Enabled = false;
                    }
                    else
                    {
                        // Convert.ToInt32 of a null Tag is 0, so an untagged item is enabled only
                        // for users whose Type is 0.
                        if (Convert.ToInt32(menuItem.Tag) == -1
                            || Convert.ToInt32(CurrentUser.Type) == Convert.ToInt32(menuItem.Tag))
                            menuItem.Enabled = true;
                        else
                            menuItem.Enabled = false;
                    }
                }
            }
        }

        /// <summary>
        /// MD5加密
        /// </summary>
        /// <param name="input">待加密字符串</param>
        /// <returns>加密后的字符串</returns>
        public static string GetMD5Hash(string input)
        {
            MD5 md5Hasher = new MD5CryptoServiceProvider();
            // Each char is cut to its low byte. 'A' (65) stays 65, but a char 0x4E2D becomes 0x2D,
            // so non-Latin-1 text hashes differently from its UTF-8 bytes.
            char[] _input = input.ToCharArray();
            byte[] data = new byte[_input.Length];
            for (int i = 0; i < _input.Length; i++)
            {
                data[i] = (byte)_input[i];
            }
            // Convert the input string to a byte array and compute the hash.
            byte[] rawdata = md5Hasher.ComputeHash(data);

            // Create a string to collect the bytes.
            string hashString = null;

            // Loop through each byte of the hashed data 
            // and format each one as a hexadecimal string.
            for (int i = 0; i < rawdata.Length; i++)
            {
                // "x2" gives two lowercase hex digits per byte, so the result is always 32
                // characters, unlike the uppercase form AuP compares against.
                hashString += rawdata[i].ToString("x2");
            }

            // Return the hexadecimal string.
            return hashString;
        }

        /// <summary>
        /// 自定义对话框
        /// 支持返回 null
        /// </summary>
        public static string InputBox(string Caption, string Hint, string Default)
        {
            // Builds a fixed-size modal form. OK, by button or Enter through AcceptButton, returns
            // the text, while Cancel or closing returns null, so callers can tell a cancel from an
            // empty entry.
            Form form = new Form();
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Width = 220;
            form.Height = 150;
            form.Text = Caption;


            Label label = new Label();
            label.Text = Hint;
            label.Left = 10;
            label.Top = 20;
            label.Parent = form;
            label.AutoSize = true;

            TextBox textbox = new TextBox();
            textbox.Left = 30;
            textbox.Top = 45;
            textbox.Width = 160;
            textbox.Parent = form;
            textbox.Text = Default;
            // Selecting the default first lets typing replace it outright.
            textbox.SelectAll();

            Button buttonOk = new Button();
            buttonOk.Left = 30;
            buttonOk.Top = 80;
            buttonOk.Parent = form;
            buttonOk.Text = "确定";
            form.AcceptButton = buttonOk;
            // Setting DialogResult on the buttons closes the modal form without click handlers.
            buttonOk.DialogResult = DialogResult.OK;

            Button buttonCancel = new Button();
            buttonCancel.Left = 120;
            buttonCancel.Top = 80;
            buttonCancel.Parent = form;
            buttonCancel.Text = "取消";
            buttonCancel.DialogResult = DialogResult.Cancel;

            try
            {
                DialogResult dialogResult = form.ShowDialog();
                if (dialogResult == DialogResult.OK)
                {
                    return textbox.Text;
                }
                else
                {
                    return null;
                }
            }
            finally
            {
                // The text is read before this runs, because the return value is evaluated before
                // finally disposes the form.
                form.Dispose();
            }
        }
    }
}
