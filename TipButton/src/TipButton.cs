/*
 * Extends a WinForms button with a hover tooltip whose text comes from TipText, shown each time
 * the mouse rests on the button.
 */
using System;
using System.Linq;

using System.Windows.Forms;
using System.ComponentModel;

namespace TipButton
{
    public class TipButton : Button
    {
        private string tipText;
        private ToolTip toolTip1;

        [Browsable(true)]
        [Category("TipButton"), Description("get or set text would be shown on the button when the point of your mouse is hovering on it!\n获取或设置鼠标指针悬停在按钮上时要显示的文本"), RefreshProperties(RefreshProperties.All)]
        public string TipText
        {
            get
            {
                return tipText;
            }
            set
            {
                // Null or empty input falls back to the button's Text at the moment of setting;
                // for example, setting "" on a button labelled "OK" stores "OK".
                if (null != value)
                {
                    if (value.Length < 1)
                    {
                        tipText = this.Text;
                    }
                    else
                    {
                        tipText = value;
                    }
                }
                else
                {
                    tipText = this.Text;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        public TipButton()
        {
            this.InitializeComponent();
            // tipText still holds its field default here, so later TipText values reach the user
            // through the hover handler.
            this.toolTip1.SetToolTip(this, this.tipText);
        }

        private void TipButton_MouseHover(object sender, EventArgs e)
        {
            // Reads tipText on every hover, so the latest value is shown.
            this.toolTip1.Show(tipText, this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 3000;
            this.toolTip1.InitialDelay = 300;
            this.toolTip1.ReshowDelay = 100;

            this.MouseHover += new System.EventHandler(this.TipButton_MouseHover);
            
            this.ResumeLayout(false);
        }
    }
}
