/*
 * Lets the current user search saved cost-structure analyses by calculation date and open one in a
 * result form. A search reads each matching summary row from SQLite into an AnalyzeResultRecord,
 * which is kept in the grid row's Tag. That record holds an AnalyzeResult built from the stored
 * totals only. Double-clicking a row reads that analysis's detail rows by its id, adds them to the
 * same AnalyzeResult and shows it in FrmAnalyzeResult. Each handler opens its own connection and
 * closes it in finally.
 */
using System;
using System.Windows.Forms;
using System.Data.SQLite;

namespace ModuleCostStructureAnalyze.UI
{
    public partial class FrmAnalyzeResultHistory : Form
    {
        /// <summary>
        /// Payload stored in DataGridViewRow.Tag: id is the key used to fetch the detail rows, and
        /// analyzeResult gains its rows on the first double-click.
        /// </summary>
        class AnalyzeResultRecord
        {
            int _id = 0;
            string _name = null;
            string _date = null;
            Data.AnalyzeResult _analyzeResult = null;

            public int id
            {
                get { return _id; }
                set { _id = value; }
            }

            public string analyze_name
            {
                get { return _name; }
                set { _name = value; }
            }

            public string analyze_date
            {
                get { return _date; }
                set { _date = value; }
            }

            public Data.AnalyzeResult analyzeResult
            {
                get { return _analyzeResult; }
                set { _analyzeResult = value; }
            }
        }

        public FrmAnalyzeResultHistory()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            SQLiteConnection conn = null;

            // The grid is emptied before the query, so an error leaves it holding only the rows
            // read before the failure.
            dataGridViewAnalyzeResult.Rows.Clear();

            try
            {
                conn = new SQLiteConnection(LordeNix.Common.ConnectString);

                conn.Open();

                SQLiteCommand command = new SQLiteCommand(conn);

                // Both bounds are inclusive and compared as calendar dates after SQLite applies
                // the 'Localtime' modifier to the stored value and to the picked date, so a time
                // of day in analyze_date does not exclude a record that falls on the end date.
                command.CommandText = "SELECT id, analyze_name, analyze_date, outputTax, inputTax, totalCostNoTax, businessTaxrate FROM app_data_cost_structure_analyze WHERE user_id=@userId AND date(analyze_date, 'Localtime') >= date(@startDate, 'Localtime') AND date(analyze_date, 'Localtime') <= date(@endDate, 'Localtime')";
                command.Parameters.AddWithValue("@userId", LordeNix.Common.CurrentUser.UserID);
                // Only the date part of each picker is passed, formatted yyyy-MM-dd, a form
                // SQLite's date() function accepts.
                command.Parameters.AddWithValue("@startDate", dateTimePickerStart.Value.ToString("yyyy-MM-dd"));
                command.Parameters.AddWithValue("@endDate", dateTimePickerEnd.Value.ToString("yyyy-MM-dd"));

                SQLiteDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    AnalyzeResultRecord record = new AnalyzeResultRecord();

                    record.id = Convert.ToInt32(reader["id"]);
                    record.analyze_name = Convert.ToString(reader["analyze_name"]);
                    record.analyze_date = Convert.ToString(reader["analyze_date"]);

                    decimal outputTax = Convert.ToDecimal(reader["outputTax"]);
                    decimal inputTax = Convert.ToDecimal(reader["inputTax"]);
                    decimal totalCostNoTax = Convert.ToDecimal(reader["totalCostNoTax"]);
                    decimal businessTaxrate = Convert.ToDecimal(reader["businessTaxrate"]);

                    // Only the summary totals go in here; its Rows start empty, which the
                    // double-click handler takes as the sign that the details are not yet loaded.
                    record.analyzeResult = new Data.AnalyzeResult(outputTax, inputTax, totalCostNoTax, businessTaxrate);

                    int index = dataGridViewAnalyzeResult.Rows.Add();
                    DataGridViewRow row = dataGridViewAnalyzeResult.Rows[index];

                    row.Cells["colAnalyzeName"].Value = record.analyze_name;
                    row.Cells["colAnalyzeDate"].Value = record.analyze_date;

                    row.Tag = record;
                }
                reader.Close();
            }
            catch(Exception err)
            {
                MessageBox.Show(err.Message, "错误");
            }
            finally
            {
                if (null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }
        }

        private void dataGridViewAnalyzeResult_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // The handler ignores e and works on the selected row; the grid uses single, full-row
            // selection, so there is at most one.
            if (dataGridViewAnalyzeResult.SelectedRows.Count < 1)
                return;

            SQLiteConnection conn = null;
            AnalyzeResultRecord record = null;

            try
            {
                DataGridViewRow row = dataGridViewAnalyzeResult.SelectedRows[0];

                record = (AnalyzeResultRecord)row.Tag;

                // Detail rows are fetched once per record and cached on it; later double-clicks
                // reuse them without opening a connection. A failed fetch drops the rows it read.
                if (record.analyzeResult.Rows.Count < 1)
                {
                    conn = new SQLiteConnection(LordeNix.Common.ConnectString);

                    conn.Open();

                    SQLiteCommand command = new SQLiteCommand(conn);

                    command.CommandText = "SELECT rowName, afterChange, beforeChange, isPercent FROM app_data_cost_structure_analyze_row WHERE analyze_id=@analyzeId";
                    command.Parameters.AddWithValue("@analyzeId", record.id);

                    SQLiteDataReader reader = command.ExecuteReader();

                    while(reader.Read())
                    {
                        string rowName = Convert.ToString(reader["rowName"]);
                        decimal afterChange = Convert.ToDecimal(reader["afterChange"]);
                        decimal beforeChange = Convert.ToDecimal(reader["beforeChange"]);
                        // Convert.ToBoolean accepts a numeric column value, where nonzero is true,
                        // as well as a 'True' or 'False' string.
                        bool isPercent = Convert.ToBoolean(reader["isPercent"]);

                        Data.AnalyzeResultRow resultRow = new Data.AnalyzeResultRow(rowName, afterChange, beforeChange, isPercent);

                        record.analyzeResult.Rows.Add(resultRow);
                    }

                    reader.Close();
                }

                // The form is shown modally and disposed when it closes; it receives the record's
                // own AnalyzeResult instance.
                using (FrmAnalyzeResult frm = new FrmAnalyzeResult(record.analyzeResult))
                    frm.ShowDialog();
            }
            catch (Exception err)
            {
                // The clear also runs when showing the form throws, so the next double-click
                // reloads the details from the database.
                if (null != record)
                    record.analyzeResult.Rows.Clear();
                MessageBox.Show(err.Message, "错误");
            }
            finally
            {
                if(null != conn)
                {
                    conn.Close();
                    conn = null;
                }
            }
        }
    }
}
