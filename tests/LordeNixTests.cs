/*
 * xUnit tests for start-up, the trial period, the tax rate dictionary, logging and
 * ThousandPointsTextBox. Most of them go through TestData, which calls private members by name,
 * sets private fields and runs SQL on the data file. Database tests call TestData.Fresh before
 * seeding what they need. Setting a cached Common property to null makes its next read come from
 * the data file again, so the tests can check what was really stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Web.Security;
using LordeNix;
using LordeNix.BaseObject;
using LordeNix.Controls;
using LordeNix.Tools;
using LordeNix.UI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace CALROLIN.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstStartCreatesTheDataFileAndHandsOverTheKey()
        {
            // Without the data file, CheckDatabaseFile must return true, and GetSoftwareData must
            // then report 0 as the first element.
            File.Delete(TestData.DataFile);
            Assert.True((bool)TestData.CallProgram("CheckDatabaseFile", new object[0]));
            object[] data = { 0L, 0 };
            Assert.True((bool)TestData.CallProgram("GetSoftwareData", data));
            Assert.Equal(0L, data[0]);
            // runTime is read again after the call: SetRunTime must put a nonzero first-run time
            // into it and store that same value in sys_info_software.
            object[] runTime = { data[0] };
            Assert.Equal(1, TestData.CallProgram("SetRunTime", runTime));
            // LoadMainForm must give an FrmMain, and by then Common.ConnectString is set.
            using (Form main = (Form)TestData.CallProgram("LoadMainForm", new object[0]))
                Assert.Equal("FrmMain", main.GetType().Name);

            Assert.NotEqual("", Common.ConnectString);
            Assert.Equal(runTime[0], TestData.Scalar("SELECT first_run_time FROM sys_info_software"));
            Assert.NotEqual(0L, runTime[0]);
        }

        [Fact]
        public void HandOverRefusesAStaleTimeOrAWrongHash()
        {
            // stale is 60 seconds before now. AuP must refuse it even with a hash of the same
            // form, and it must refuse a current time whose hash wraps it in other text.
            long now = (long)TestData.CallProgram("DateTimeToUnixTimestamp", new object[] { DateTime.Now });
            string stale = (string)TestData.CallProgram("NStoMS", new object[] { Convert.ToString(now - 60) });
            string fresh = (string)TestData.CallProgram("NStoMS", new object[] { Convert.ToString(now) });
            Assert.False(Common.AuP(stale, FormsAuthentication.HashPasswordForStoringInConfigFile("YOUR_AUTH_SALT" + stale + "YOUR_AUTH_SALT", "MD5")));
            Assert.False(Common.AuP(fresh, FormsAuthentication.HashPasswordForStoringInConfigFile("OTHER" + fresh + "OTHER", "MD5")));
        }

        [Fact]
        public void LogInAcceptsTheSeededPasswordOnly()
        {
            // CheckUser gives a UserObject for user/user (Normal) and system/system (System), and
            // null for a wrong or empty password.
            TestData.Fresh();
            using (FrmLogin login = new FrmLogin())
            {
                UserObject user = (UserObject)TestData.Call(login, "CheckUser", "user", "user");
                Assert.Equal(UserObject.UserType.Normal, user.Type);
                Assert.Equal(UserObject.UserType.System, ((UserObject)TestData.Call(login, "CheckUser", "system", "system")).Type);
                Assert.Null(TestData.Call(login, "CheckUser", "user", "wrong"));
                Assert.Null(TestData.Call(login, "CheckUser", "", ""));
            }
        }

        [Fact]
        public void TrialHoldsSixtyDaysFromTheFirstRun()
        {
            TestData.Fresh();
            using (FrmMain main = new FrmMain())
            {
                // first_run_time is kept as DateTime.ToBinary, so setting it to now puts the
                // program inside the trial; LoadRunTime must also write last_run_time.
                TestData.Scalar(string.Format("UPDATE sys_info_software SET first_run_time={0}", DateTime.Now.ToBinary()));
                TestData.Call(main, "LoadRunTime");
                Assert.True(Common.IsTrial);
                Assert.NotEqual(0L, TestData.Scalar("SELECT last_run_time FROM sys_info_software"));

                // 61 days back lies past the 60-day trial, so IsTrial turns false.
                TestData.Scalar(string.Format("UPDATE sys_info_software SET first_run_time={0}", DateTime.Now.AddDays(-61).ToBinary()));
                TestData.Call(main, "LoadRunTime");
                Assert.False(Common.IsTrial);
            }
            Assert.False(Common.IsRegistered);
        }
    }

    public class TaxrateDictionaryTests
    {
        /// <summary>
        /// Each item as "id|show name|parent|leaf|type=level;..." in dictionary order.
        /// </summary>
        static List<string> Describe(CALROLINObjectDictionary<TaxrateItemObject> dic)
        {
            // A line has six fields, and the fifth is the child count. Each rate ends with ';', so
            // an item without rates ends in '|', as in "p1|P||False|1|".
            List<string> lines = new List<string>();
            foreach (TaxrateItemObject item in dic)
            {
                string rates = "";
                foreach (TaxpayerTaxrateObject rate in item.Taxrates)
                    rates += string.Format("{0}={1};", rate.TaxpayerType.TaxpayerTypeID, rate.TaxrateLevel.TaxrateLevelValue);
                lines.Add(string.Format("{0}|{1}|{2}|{3}|{4}|{5}", item.TaxrateItemID, item.TaxrateItemShowName, item.ParentItemID, item.IsLeafItem, item.Childs.Count, rates));
            }
            return lines;
        }

        [Fact]
        public void DictionaryLoadsItemsWithChildrenAndRates()
        {
            TestData.Fresh();
            TestData.SeedDictionary();
            CALROLINObjectDictionary<TaxrateItemObject> dic = Common.Taxrates;
            // c1 has the show name C but is found under p1 by the full name P-C, and it must be
            // the same object as the top-level entry.
            Assert.Equal(new List<string> { "p1|P||False|1|", "c1|C|p1|True|0|1=0.13;2=0.03;", "q1|Q'R||True|0|1=0.13;" }, Describe(dic));
            Assert.Same(dic.GetItemByID("c1"), dic.GetItemByID("p1").Childs.GetItemByName("P-C"));
        }

        [Fact]
        public void ExportedFileUpdatesToAnEqualDictionary()
        {
            TestData.Fresh();
            TestData.SeedDictionary();
            List<string> before = Describe(Common.Taxrates);
            string file = Path.GetTempFileName();

            // A file naming tables that are not there fails after the live tables' renames: they
            // are rolled back.
            File.WriteAllLines(file, new[] { "update_missing_item", "update_missing", "13_0.13" });
            UpdateTaxrateDic failed = new UpdateTaxrateDic();
            TestData.SetField(failed, "_srcFileName", file);
            TestData.Call(failed, "ThreadProc");
            // Three rows in each live table show that the renames were rolled back.
            Assert.Equal(3L, TestData.Scalar("SELECT count(*) FROM app_dic_taxrate"));
            Assert.Equal(3L, TestData.Scalar("SELECT count(*) FROM app_dic_taxrate_item"));

            // The dictionary is exported to the same file and updated from it, so a correct round
            // trip describes exactly as before.
            ExportTaxrateDic export = new ExportTaxrateDic();
            TestData.SetField(export, "_destFileName", file);
            TestData.Call(export, "ThreadProc");
            UpdateTaxrateDic update = new UpdateTaxrateDic();
            TestData.SetField(update, "_srcFileName", file);
            TestData.Call(update, "ThreadProc");

            // No update_ work table may remain, and '_' is escaped because LIKE treats it as a
            // one-character wildcard; a backup table must exist.
            Assert.Null(TestData.Scalar("SELECT name FROM sqlite_master WHERE name LIKE 'update\\_%' ESCAPE '\\'"));
            Assert.NotNull(TestData.Scalar("SELECT name FROM sqlite_master WHERE name LIKE 'updatebak_app_dic_taxrate_item_%'"));
            Assert.Equal(before, Describe(Common.Taxrates));
            File.Delete(file);
        }

        /// <summary>
        /// Writes the rows into the sheet "taxrate" of a new .xls file and imports it.
        /// </summary>
        static void Import(params object[][] rows)
        {
            // HSSFWorkbook writes the binary .xls format. A double becomes a numeric cell and a
            // non-empty string a text cell, while an empty string creates no cell at all.
            string file = Path.GetTempFileName() + ".xls";
            HSSFWorkbook book = new HSSFWorkbook();
            ISheet sheet = book.CreateSheet("taxrate");
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] is double) row.CreateCell(c).SetCellValue((double)rows[r][c]);
                    else if ((string)rows[r][c] != "") row.CreateCell(c).SetCellValue((string)rows[r][c]);
                }
            }
            using (FileStream stream = File.Create(file))
                book.Write(stream);

            // ThreadProc is called directly, so the import runs on the test thread and has
            // finished before the asserts.
            ImportTaxrateLaw import = new ImportTaxrateLaw();
            TestData.SetField(import, "_srcFileName", file);
            TestData.Call(import, "ThreadProc");
            File.Delete(file);
        }

        [Fact]
        public void ImportReadsTheSheetIntoItemsRatesAndLevels()
        {
            TestData.Fresh();
            // The header names the tax item, a sub-item and one column per taxpayer type. The
            // repeated road row's rates (0.17, 0.05) must not replace the first ones, and the
            // service row has no small-scale rate.
            Import(new object[] { "税目", "细目1", "一般纳税人", "小规模纳税人" },
                new object[] { "交通运输", "陆路运输", 0.11, 0.03 },
                new object[] { "交通运输", "陆路运输", 0.17, 0.05 },
                new object[] { "现代服务", "", 0.06, "" });

            Common.Taxrates = null;
            TaxrateItemObject transport = Common.Taxrates.GetItemByID(TaxrateItemObject.GenerateID("交通运输"));
            TaxrateItemObject road = transport.Childs.GetItemByName("交通运输-陆路运输");
            TaxrateItemObject service = Common.Taxrates.GetItemByID(TaxrateItemObject.GenerateID("现代服务"));
            // Three items: the transport parent, its road child and the service item; the parent
            // has no rates of its own.
            Assert.Equal(3, Common.Taxrates.Count);
            Assert.False(transport.IsLeafItem);
            Assert.Equal(0, transport.Taxrates.Count);
            Assert.Equal(transport.TaxrateItemID, road.ParentItemID);
            Assert.Equal(0.11m, road.Taxrates.GetItemByName("一般纳税人").TaxrateLevel.TaxrateLevelValue);
            Assert.Equal(0.03m, road.Taxrates.GetItemByName("小规模纳税人").TaxrateLevel.TaxrateLevelValue);
            Assert.Equal(1, service.Taxrates.Count);
            // Level IDs are the rates in percent: 0.11 → 11, 0.03 → 3 and 0.06 → 6.
            Assert.Equal(3L, TestData.Scalar("SELECT count(*) FROM app_dic_taxrate_level WHERE taxrate_level_id IN (11, 3, 6)"));
            // Two tables are backed up with the importbak_ prefix.
            Assert.Equal(2L, TestData.Scalar("SELECT count(*) FROM sqlite_master WHERE name LIKE 'importbak_%'"));
        }

        [Fact]
        public void RatesBelowOnePercentKeepTheirOwnLevels()
        {
            TestData.Fresh();
            // Rates under 1 % must keep their own levels; the IDs expected below are -500, -1000
            // and 3.
            Import(new object[] { "税目", "一般纳税人" },
                new object[] { "产权转移书据", 0.0005 },
                new object[] { "购销合同", 0.001 },
                new object[] { "运输", 0.03 });

            Common.Taxrates = null;
            Common.TaxrateLevels = null;
            foreach (string name in new[] { "产权转移书据", "购销合同", "运输" })
            {
                TaxrateItemObject item = Common.Taxrates.GetItemByID(TaxrateItemObject.GenerateID(name));
                Assert.Equal(name, item.TaxrateItemShowName);
                Assert.Equal(Convert.ToDecimal(TestData.Scalar("SELECT taxrate_value FROM app_dic_taxrate WHERE taxrate_item_id=@p0", item.TaxrateItemID)),
                    item.Taxrates.GetItemByName("一般纳税人").TaxrateLevel.TaxrateLevelValue);
            }
            // The stored value must come back as the exact double 0.001.
            Assert.Equal(0.001, TestData.Scalar("SELECT taxrate_value FROM app_dic_taxrate WHERE taxrate_item_id=@p0", TaxrateItemObject.GenerateID("购销合同")));
            Assert.Equal(3L, TestData.Scalar("SELECT count(*) FROM app_dic_taxrate_level WHERE taxrate_level_id IN (-500, -1000, 3)"));
        }

        [Fact]
        public void SameShowNameUnderTwoParentsKeepsItsRatesAndCostItemsAfterARestart()
        {
            TestData.Fresh();
            // 其他 appears under two parents with different general rates, and 软件开发 appears twice
            // under 研发技术. IDs come from the full hyphen-joined path, so the two 其他 items stay
            // apart.
            Import(new object[] { "税目", "细目1", "细目2", "一般纳税人", "小规模纳税人" },
                new object[] { "交通运输", "其他", "", 0.09, 0.03 },
                new object[] { "现代服务", "其他", "", 0.06, 0.03 },
                new object[] { "现代服务", "研发技术", "软件开发", 0.06, 0.03 },
                new object[] { "现代服务", "研发技术", "技术咨询", 0.06, 0.03 },
                new object[] { "现代服务", "研发技术", "软件开发", 0.17, 0.05 });
            string serviceOtherID = TaxrateItemObject.GenerateID("现代服务-其他");
            TestData.Scalar("INSERT INTO app_cfg_cost_item (cost_item_name, taxrate_item_id) VALUES ('设计费', @p0)", serviceOtherID);

            // A restart: every cache is read again from the data file.
            Common.Taxrates = null;
            Common.CostItems = null;
            Common.TaxrateLevels = null;
            // Seven items: the two top-level items, 交通运输-其他, 现代服务-其他, 现代服务-研发技术 and its two
            // leaves; the repeated row adds none.
            Assert.Equal(7, Common.Taxrates.Count);
            TaxrateItemObject transportOther = Common.Taxrates.GetItemByID(TaxrateItemObject.GenerateID("交通运输-其他"));
            TaxrateItemObject serviceOther = Common.Taxrates.GetItemByID(serviceOtherID);
            Assert.Equal("其他", serviceOther.TaxrateItemShowName);
            Assert.Equal(0.09m, transportOther.Taxrates.GetItemByName("一般纳税人").TaxrateLevel.TaxrateLevelValue);
            Assert.Equal(0.06m, serviceOther.Taxrates.GetItemByName("一般纳税人").TaxrateLevel.TaxrateLevelValue);
            // 现代服务 has two children, 其他 and 研发技术.
            Assert.Equal(2, Common.Taxrates.GetItemByID(TaxrateItemObject.GenerateID("现代服务")).Childs.Count);

            CostItemObject costItem = Common.CostItems.GetItemByName("设计费");
            // The cost item must be bound to this very reloaded object, not to transport's item
            // with the same show name.
            Assert.Same(serviceOther, costItem.TaxrateItem);
            Assert.Equal(0.03m, costItem.TaxrateItem.Taxrates.GetItemByName("小规模纳税人").TaxrateLevel.TaxrateLevelValue);

            Assert.Equal(1L, TestData.Scalar("SELECT count(*) FROM app_dic_taxrate_item WHERE taxrate_item_name='现代服务-研发技术'"));
            // Eight rate rows: two for each of the four leaves, with none added by the repeat.
            Assert.Equal(8L, TestData.Scalar("SELECT count(*) FROM app_dic_taxrate"));
        }
    }

    public class LogTests
    {
        [Fact]
        public void ALogStartsBesideAFileWithoutADateInItsName()
        {
            // A unique folder holds a stray app_readme_1.log, which shares the prefix but carries
            // no date; the log must start beside it, in app_ plus today's yyyyMMdd, and leave it
            // in place.
            string folder = Path.Combine(Path.GetTempPath(), "calrolin-log-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "app_readme_1.log"), "");

            Log.CreateLog(folder, "app", 15, 0, 0).logAdd("test", "started");
            Assert.Contains("started", File.ReadAllText(Path.Combine(folder, "app_" + DateTime.Now.ToString("yyyyMMdd") + ".log")));
            Assert.True(File.Exists(Path.Combine(folder, "app_readme_1.log")));
            Directory.Delete(folder, true);
        }
    }

    public class ThousandPointsTextBoxTests
    {
        class Box : ThousandPointsTextBox
        {
            /// <summary>
            /// OnKeyPress is protected, so this subclass exposes it; a key counts as accepted when
            /// the handler leaves Handled false.
            /// </summary>
            public bool Accepts(char key)
            {
                KeyPressEventArgs e = new KeyPressEventArgs(key);
                OnKeyPress(e);
                return !e.Handled;
            }
        }

        [Fact]
        public void ValueReadsAndWritesTextWithGroupSeparators()
        {
            using (Box box = new Box())
            {
                // By default two decimals are shown with group separators, an empty text reads as
                // 0, and SmallDigits 0 shows no decimals.
                box.Value = 1234567.5m;
                Assert.Equal("1,234,567.50", box.Text);
                box.Text = "2,500.25";
                Assert.Equal(2500.25m, box.Value);
                box.Text = "";
                Assert.Equal(0m, box.Value);
                box.SmallDigits = 0;
                box.Value = 17;
                Assert.Equal("17", box.Text);
            }
        }

        [Fact]
        public void OnlyDigitsOnePointAndBackspaceAreTyped()
        {
            using (Box box = new Box())
            {
                // Digits, backspace and one point are accepted, but letters and minus are not; a
                // second point is refused once the text holds one.
                box.Text = "12";
                Assert.True(box.Accepts('7'));
                Assert.True(box.Accepts('\b'));
                Assert.True(box.Accepts('.'));
                Assert.False(box.Accepts('a'));
                Assert.False(box.Accepts('-'));
                box.Text = "1.5";
                Assert.False(box.Accepts('.'));
            }
        }
    }
}
