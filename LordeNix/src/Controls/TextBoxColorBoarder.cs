/*
 * Draws a solid border in a settable color over a standard text box: after the base window
 * procedure handles a paint or edit-color message, DrawBorder paints the border over the control's
 * drawing surface.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LordeNix.Controls
{
    /// <summary>
    /// 带颜色边框的TextBox
    /// </summary>
    public class TextBoxColorBoarder : System.Windows.Forms.TextBox
    {
        private Color m_BorderColor = Common.LineColor;       // 边框颜色

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor
        {
            set
            {
                m_BorderColor = value;
                // Invalidate causes a new paint message, so WndProc redraws the border in the new
                // color right away.
                Invalidate();
            }

            get
            {
                return m_BorderColor;
            }
        }

        // 处理window发送的消息，绘制控件(WM_PAINT)或者编辑框着色(WM_CTLCOLOREDIT)后勾画边框
        protected override void WndProc(ref Message m)
        {
            // The base handler runs first so the default painting is done; a border drawn before
            // it would be painted over.
            base.WndProc(ref m);

            if (m.Msg == 0xF || m.Msg == 0x133)
            {
                DrawBorder();
            }
        }

        private void DrawBorder()
        {
            using (Graphics graphics = this.CreateGraphics())
            {
                ControlPaint.DrawBorder(
                    graphics,
                    new Rectangle(0, 0, this.Width, this.Height),
                    m_BorderColor, ButtonBorderStyle.Solid);
            }
        }
    }
}
