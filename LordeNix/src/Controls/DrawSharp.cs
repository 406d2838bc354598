/*
 * Draws and fills rounded rectangles with GDI+. Both public methods get the outline from
 * CreateRoundedRectanglePath, pass it to Graphics.DrawPath or FillPath, and dispose it when the
 * call ends. The path builder is internal, so other code in this assembly can reuse it, and that
 * code must dispose the returned path itself.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace LordeNix.Controls
{
    public class DrawSharp
    {
        /// <summary>
        /// 绘制圆角矩形
        /// </summary>
        /// <param name="g">图形设备</param>
        /// <param name="pen">画笔</param>
        /// <param name="rect">矩形</param>
        /// <param name="cornerRadius">圆角的半径</param>
        public static void DrawRoundRectangle(Graphics g, Pen pen, Rectangle rect, int cornerRadius)
        {
            // The using block releases the path's unmanaged GDI+ handle as soon as the outline has
            // been stroked.
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius))
            {
                g.DrawPath(pen, path);
            }
        }
        /// <summary>
        /// 填充圆角矩形
        /// </summary>
        /// <param name="g">图形设备</param>
        /// <param name="brush">刷子</param>
        /// <param name="rect">矩形</param>
        /// <param name="cornerRadius">圆角的半径</param>
        public static void FillRoundRectangle(Graphics g, Brush brush, Rectangle rect, int cornerRadius)
        {
            using (GraphicsPath path = CreateRoundedRectanglePath(rect, cornerRadius))
            {
                g.FillPath(brush, path);
            }
        }
        /// <summary>
        /// 创建一个圆角矩形的图形路径
        /// </summary>
        /// <param name="rect">矩形</param>
        /// <param name="cornerRadius">圆角的半径</param>
        /// <returns>圆角矩形的图形路径</returns>
        internal static GraphicsPath CreateRoundedRectanglePath(Rectangle rect, int cornerRadius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            // Each corner is a 90-degree arc inside a square whose side is 2*cornerRadius. GDI+
            // angles run clockwise from the positive x axis, so 180 to 270 is the top-left corner.
            // For rect (0,0,100,50) with radius 5, the four arc squares start at (0,0), (90,0),
            // (90,40) and (0,40).
            roundedRect.AddArc(rect.X, rect.Y, cornerRadius * 2, cornerRadius * 2, 180, 90);
            roundedRect.AddLine(rect.X + cornerRadius, rect.Y, rect.Right - cornerRadius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y, cornerRadius * 2, cornerRadius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + cornerRadius * 2, rect.Right, rect.Y + rect.Height - cornerRadius * 2);
            roundedRect.AddArc(rect.X + rect.Width - cornerRadius * 2, rect.Y + rect.Height - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - cornerRadius * 2, rect.Bottom, rect.X + cornerRadius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - cornerRadius * 2, cornerRadius * 2, cornerRadius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - cornerRadius * 2, rect.X, rect.Y + cornerRadius * 2);
            // GraphicsPath joins each segment's end to the next segment's start with a straight
            // line, and CloseFigure joins the last point back to the first, so FillPath gets one
            // closed figure.
            roundedRect.CloseFigure();
            return roundedRect;
        }
    }
}
