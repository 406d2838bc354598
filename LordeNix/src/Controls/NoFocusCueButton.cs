/*
 * A Button that never draws the dotted focus rectangle, even when it holds keyboard focus.
 */
using System.Windows.Forms;

namespace LordeNix.Controls
{
    /// <summary>
    /// 一个没有焦点框的Button
    /// </summary>
    public class NoFocusCueButton : Button
    {
        /// <summary>
        /// 重载显示焦点状态
        /// </summary>
        protected override bool ShowFocusCues
        {
            get
            {
                return false;
            }
        }
    }
}
