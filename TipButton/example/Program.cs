/*
 * Builds one window holding a single TipButton with a caption and tip text, then runs that window
 * as the application's main form.
 */
using System;
using System.Windows.Forms;

namespace TipButtonExample
{
    /// <summary>
    /// TipButton 示例：鼠标停在按钮上时显示 TipText
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "TipButton";
            TipButton.TipButton button = new TipButton.TipButton();
            button.Text = "保存";
            button.TipText = "把当前数据保存到文件";
            // Places the button at x 90, y 60 in the form's client area, 100 pixels wide and 30
            // high.
            button.SetBounds(90, 60, 100, 30);
            form.Controls.Add(button);
            Application.Run(form);
        }
    }
}
