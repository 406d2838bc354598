/*
 * ComboBox that paints a colored border along its outer edge on top of the default drawing. The
 * border is repainted after every paint or edit-coloring message and whenever the color or style
 * property is set. Each repaint draws with a fresh Graphics from CreateGraphics.
 */
using System.Windows.Forms;
using System.Drawing;

namespace LordeNix.Controls
{
    public class ComboBoxColorBorder : System.Windows.Forms.ComboBox
    {
        private Color m_BorderColorOut;       // 边框颜色  
        private ButtonBorderStyle m_BorderColorStyle;    // 边框线型 
        public ComboBoxColorBorder()
        {
            // Default border color used until BorderColorOut is set.
            m_BorderColorOut = Color.FromArgb(57, 130, 180);
            BorderColorStyle = System.Windows.Forms.ButtonBorderStyle.Solid;
        }

        public Color BorderColorOut
        {
            set
            {
                m_BorderColorOut = value;
                // Redraws at once so the new color shows without waiting for the next paint
                // message.
                DrawBorder();
            }

            get
            {
                return m_BorderColorOut;
            }
        }

        public ButtonBorderStyle BorderColorStyle
        {
            set
            {
                m_BorderColorStyle = value;
                // 勾画边框 
                DrawBorder();
            }

            get
            {
                return m_BorderColorStyle;
            }
        }

        // 处理window发送的消息 
        protected override void WndProc(ref Message m)
        {
            // Default painting runs first so the border is drawn over it; reversing the order
            // would let the base paint cover the border.
            base.WndProc(ref m);

            // 判断是否是绘制控件(WM_PAINT)或者编辑框着色(WM_CTLCOLOREDIT) 
            if (m.Msg == 0xF || m.Msg == 0x133)
            {
                DrawBorder();
            }
        }

        // ControlPaint类提供用于绘制标准 Windows 控件及其界面元素的方法。
        // DrawBorder(Graphics, Rectangle, Color, ButtonBorderStyle) 使用指定的样式和颜色在指定的 Rectangle 周围绘制边框。 
        // ref System.Drawing.Graphics graphics，要在其上绘制边框的 Graphics。 
        // rectangle，要绘制的 Rectangle。 
        // Color color，要绘制边框的 Color。 
        // ButtonBorderStyle style，要绘制边框的样式。 

        private void DrawBorder()
        {
            // A new Graphics is created and disposed on each call; the rectangle starts at 0,0 and
            // uses the full Width and Height, so the border lies on the control's outer edge.
            using (Graphics graphics = this.CreateGraphics())
            {
                ControlPaint.DrawBorder(
                    graphics,
                    new Rectangle(0, 0, this.Width, this.Height),
                    m_BorderColorOut, m_BorderColorStyle);
            }
        }
    }
}
