/*
 * Shows one comparison result as a read-only grid of supplier offers and can export that grid. The
 * constructor stores the CompareResult before InitializeComponent runs. The Load handler then adds
 * one row per item. It leaves the adjustment columns blank for the best offer, and for the others
 * it shows the adjustment and the price plus the adjustment. CellFormatting shows the numeric
 * money cells with two decimals and group separators. The export button writes the header texts
 * and cell values as tab-separated lines.
 */
using ModuleSupplierCompare.Compare;
using System;
using System.Windows.Forms;
using System.IO;

namespace ModuleSupplierCompare.UI
{
    public partial class FrmSupplierOfferDetail : Form
    {
        /// <summary>
        /// Set only by the constructor, and the Load handler reads it; when it is null the grid
        /// stays empty.
        /// </summary>
        private CompareResult _compareResult = null;

        public FrmSupplierOfferDetail(CompareResult compareResult)
        {
            _compareResult = compareResult;
            InitializeComponent();
        }

        private void FrmSupplierOfferDetail_Load(object sender, EventArgs e)
        {
            if (null != _compareResult)
            {
                foreach (SupplierOffer offer in _compareResult.Items)
                {
                    int rowno = dataGridViewOffer.Rows.Add();
                    DataGridViewRow row = dataGridViewOffer.Rows[rowno];
                    row.Cells["colSupplierName"].Value = offer.SupplierName;
                    row.Cells["colOffer"].Value = offer.OfferPrice;
                    // The row that matches Best gets empty strings in its two adjustment cells,
                    // and CellFormatting then leaves those cells as they are.
                    if (offer == _compareResult.Best)
                    {
                        row.Cells["colAdjust"].Value = "";
                        row.Cells["colOfferAfterAdjust"].Value = "";
                    }
                    else
                    {
                        row.Cells["colAdjust"].Value = offer.OfferAdjust.ToString("N02");
                        // Example: a price of 1000 with an adjustment of 50 gives "50.00" in the
                        // adjustment column and "1,050.00" here.
                        row.Cells["colOfferAfterAdjust"].Value = (offer.OfferPrice+offer.OfferAdjust).ToString("N02");
                    }
                }
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl files (*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            sfd.Title = "Export Excel File To";

            if (sfd.ShowDialog() != DialogResult.OK) return;

            Stream myStream;
            myStream = sfd.OpenFile();
            // Code page 0 stands for the system's default code page, so the Chinese header texts
            // are written in that encoding.
            StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding(0));
            string str = "";
            try
            {
                //写标题
                for (int i = 0; i < dataGridViewOffer.ColumnCount; i++)
                {
                    // Tabs go only between columns, so each written line holds one header row or
                    // one grid row.
                    if (i > 0) str += "\t";
                    str += dataGridViewOffer.Columns[i].HeaderText;
                }
                sw.WriteLine(str);
                //写内容
                for (int j = 0; j < dataGridViewOffer.Rows.Count; j++)
                {
                    string tempStr = "";
                    for (int k = 0; k < dataGridViewOffer.Columns.Count; k++)
                    {
                        if (k > 0)
                            tempStr += "\t";
                        // Writes the stored Value, not the formatted display text. The offer
                        // column therefore comes out as the raw number, and the adjustment columns
                        // come out as the N02 strings set at load.
                        tempStr += dataGridViewOffer.Rows[j].Cells[k].Value.ToString();
                    }
                    sw.WriteLine(tempStr);
                }
                sw.Close();
                myStream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                sw.Close();
                myStream.Close();
            }
        }

        private void dataGridViewOffer_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            if (null == dgv) return;
            if (dgv.Columns[e.ColumnIndex].Name == "colOffer"
               || dgv.Columns[e.ColumnIndex].Name == "colAdjust"
               || dgv.Columns[e.ColumnIndex].Name == "colOfferAfterAdjust")
            {
                DataGridViewCell cellSel = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex];
                if (null == cellSel) return;
                // A cell in edit mode gets its raw Value with no number formatting.
                if (cellSel.IsInEditMode)
                {
                    e.Value = cellSel.Value;
                }
                else
                {
                    string valueString = Convert.ToString(e.Value);
                    // Empty cells, such as the best offer's adjustment cells, keep their value
                    // unchanged.
                    if (null == valueString || valueString.Length < 1) return;
                    double valueDouble = 0;
                    // Only text that parses as a double in the current culture is reformatted, so
                    // "1050" is shown as "1,050.00". Setting FormattingApplied tells the grid that
                    // this value is final.
                    if (double.TryParse(valueString, out valueDouble))
                    {
                        e.Value = valueDouble.ToString("N2");
                        e.FormattingApplied = true;
                    }
                }
            }
        }
    }
}
