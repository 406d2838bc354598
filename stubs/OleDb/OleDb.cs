// 替代品（replacement）：System.Data.OleDb 的 Jet（Microsoft.Jet.OLEDB.4.0）Excel 读取。
// Jet 提供程序只在 Windows 上有，Mono 的 OleDb 不能使用它；不在 Windows 上生成时，
// 这里的同名类型编进 LordeNix，代替 ImportTaxrateLaw 用到的那几个成员：
// 连接串中的 Data Source 是 .xls 文件，"SELECT * FROM [工作表$]" 读整张工作表，
// 第一行是列名（HDR=Yes），单元格按文本读出（IMEX=1），空单元格为 DBNull。
// .xls（BIFF8）文件的解析交给 NuGet 包 ExcelDataReader。
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace System.Data.OleDb
{
    /// <summary>
    /// Excel 文件连接
    /// </summary>
    public class OleDbConnection
    {
        private string _fileName = "";
        private Dictionary<string, List<object[]>> _sheets = null;

        public OleDbConnection(string connectionString)
        {
            foreach (string part in connectionString.Split(';'))
            {
                string[] keyValue = part.Split(new char[] { '=' }, 2);
                if (keyValue.Length == 2 && keyValue[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    _fileName = keyValue[1].Trim();
            }
        }

        /// <summary>
        /// 打开文件，读出所有工作表
        /// </summary>
        public void Open()
        {
            _sheets = new Dictionary<string, List<object[]>>(StringComparer.OrdinalIgnoreCase);
            using (FileStream stream = File.Open(_fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.GetValue(i);
                        rows.Add(row);
                    }
                    _sheets[reader.Name] = rows;
                } while (reader.NextResult());
            }
        }

        public void Close()
        {
            _sheets = null;
        }

        /// <summary>
        /// 工作表的各行，没有该工作表时与 Jet 一样抛出异常
        /// </summary>
        internal List<object[]> GetSheet(string name)
        {
            if (null == _sheets)
                throw new InvalidOperationException("连接未打开。");
            List<object[]> rows;
            if (!_sheets.TryGetValue(name, out rows))
                throw new InvalidOperationException(string.Format("找不到工作表'{0}$'。", name));
            return rows;
        }
    }

    /// <summary>
    /// 查询命令：只支持 SELECT * FROM [工作表$]
    /// </summary>
    public class OleDbCommand
    {
        public OleDbConnection Connection { get; set; }

        public string CommandText { get; set; }

        /// <summary>
        /// Only the sheet name between '[' and '$]' is taken from CommandText and the rest is
        /// ignored, whereas the real OleDbCommand passes the whole statement to the provider.
        /// </summary>
        public OleDbDataReader ExecuteReader()
        {
            int start = CommandText.IndexOf('[') + 1;
            int end = CommandText.IndexOf("$]", StringComparison.Ordinal);
            return new OleDbDataReader(Connection.GetSheet(CommandText.Substring(start, end - start)));
        }
    }

    /// <summary>
    /// 工作表读取器：第一行为列名
    /// </summary>
    public class OleDbDataReader
    {
        private List<object[]> _rows;
        private List<string> _columns = new List<string>();
        private int _current = 0;

        internal OleDbDataReader(List<object[]> rows)
        {
            _rows = rows;
            if (_rows.Count > 0)
            {
                for (int i = 0; i < _rows[0].Length; i++)
                {
                    string name = Convert.ToString(_rows[0][i]);
                    _columns.Add(name.Length > 0 ? name : string.Format("F{0}", i + 1));
                }
            }
        }

        /// <summary>
        /// 列信息：每列一行，ColumnName 为列名
        /// </summary>
        public DataTable GetSchemaTable()
        {
            DataTable table = new DataTable("SchemaTable");
            table.Columns.Add("ColumnName", typeof(string));
            foreach (string column in _columns)
                table.Rows.Add(column);
            return table;
        }

        public bool Read()
        {
            _current++;
            return _current < _rows.Count;
        }

        /// <summary>
        /// 单元格的文本，空单元格为 DBNull
        /// </summary>
        public object this[string name]
        {
            get
            {
                int index = _columns.IndexOf(name);
                if (index < 0)
                    throw new IndexOutOfRangeException(name);
                object value = _rows[_current][index];
                string text = Convert.ToString(value);
                if (null == value || text.Length == 0)
                    return DBNull.Value;
                return text;
            }
        }

        /// <summary>
        /// Empty here, while the real OleDbDataReader.Close closes the reader.
        /// </summary>
        public void Close()
        {
        }
    }
}
