/*
 * Numeric text box that shows its value with thousands separators and a chosen number of decimals.
 * Key presses are limited to digits, one decimal point and backspace, and on leaving the box the
 * text is parsed into Value and written back, which reformats it.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace LordeNix.Controls
{
    /// <summary>
    /// 显示千分位的数字输入框
    /// </summary>
    public class ThousandPointsTextBox : TextBoxColorBoarder
    {
        /// <summary>
        /// 显示的小数位数，-1 表示两位
        /// </summary>
        private int _smallDigits = -1;

        /// <summary>
        /// 显示的小数位数：-1 显示两位，0 不显示小数
        /// </summary>
        public int SmallDigits
        {
            get { return _smallDigits; }
            set { _smallDigits = value; }
        }

        /// <summary>
        /// 数值：读取时去掉千分位解析文本（空文本为0），设置时按千分位和小数位数显示
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public decimal Value
        {
            get
            {
                decimal value = 0;
                // Commas are stripped before parsing with the invariant culture; empty or
                // unparsable text leaves value at 0, so "1,234.5" gives 1234.5 and "" gives 0.
                decimal.TryParse(Text.Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out value);
                return value;
            }
            set
            {
                // A negative SmallDigits falls back to two decimals: with -1, 1234.5 becomes
                // "1,234.50"; with 0, 1234.56 becomes "1,235".
                int digits = _smallDigits < 0 ? 2 : _smallDigits;
                Text = value.ToString("N" + digits, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// 只接受数字、一个小数点和退格键
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A point is accepted only while the text holds none yet.
            bool point = e.KeyChar == '.' && Text.IndexOf('.') < 0;
            bool digit = e.KeyChar >= '0' && e.KeyChar <= '9';
            if (!digit && !point && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// 失去焦点时重新格式化
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // Reading and writing Value back reformats what was typed, e.g. "1234.5" turns into
            // "1,234.50" with the default digits.
            Value = Value;
            base.OnLeave(e);
        }
    }
}
