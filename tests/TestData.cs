using System;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using LordeNix;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CALROLIN.Tests
{
    /// <summary>
    /// The data file and the launcher's hand-over, as the program joins them.
    /// </summary>
    static class TestData
    {
        public static readonly Type Program = Assembly.Load("CALROLIN").GetType("CALROLIN.Program");

        public static string DataFile
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "CALROLIN", "data", "data.db"); }
        }

        public static object CallProgram(string name, object[] args)
        {
            return Program.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }

        /// <summary>
        /// Closes the next modal dialog (a window or a message box) that the call after this one
        /// opens, as the user's click on its close box would.
        /// </summary>
        public static void CloseNextDialog()
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (!form.Modal)
                        continue;
                    timer.Dispose();
                    form.Close();
                    return;
                }
            };
            timer.Start();
        }

        /// <summary>
        /// A fresh data file from base.res, behind the launcher's hand-over, with empty caches.
        /// </summary>
        public static void Fresh()
        {
            if (File.Exists(DataFile))
                File.Delete(DataFile);
            Assert.True((bool)CallProgram("CheckDatabaseFile", new object[0]));
            if (Common.ConnectString.Length == 0)
            {
                using (System.Windows.Forms.Form main = (System.Windows.Forms.Form)CallProgram("LoadMainForm", new object[0]))
                    Assert.NotNull(main);
            }
            Common.Taxrates = null;
            Common.CostItems = null;
            Common.TaxrateLevels = null;
            Common.TaxpayerTypes = null;
        }

        /// <summary>
        /// Runs the SQL with the values bound as @p0, @p1, ...
        /// </summary>
        public static object Scalar(string sql, params object[] values)
        {
            using (SQLiteConnection conn = new SQLiteConnection(Common.ConnectString))
            {
                conn.Open();
                SQLiteCommand command = new SQLiteCommand(sql, conn);
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// A small dictionary: P with its leaf P-C (two rates), and the leaf Q'R (one rate).
        /// </summary>
        public static void SeedDictionary()
        {
            Scalar(@"INSERT INTO app_dic_taxrate_level VALUES (13, 0.13), (3, 0.03);
INSERT INTO app_dic_taxrate_item (taxrate_item_id, parent_taxrate_item_id, taxrate_item_name, taxrate_item_showname, is_leaf_item) VALUES
 ('p1', '', 'P', 'P', 0), ('c1', 'p1', 'P-C', 'C', 1), ('q1', '', 'Q''R', 'Q''R', 1);
INSERT INTO app_dic_taxrate (taxrate_item_id, taxpayer_type_id, taxrate_level_id, taxrate_value) VALUES
 ('c1', 1, 13, 0.13), ('c1', 2, 3, 0.03), ('q1', 1, 13, 0.13);");
        }
    }
}
