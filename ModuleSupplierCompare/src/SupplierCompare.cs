/*
 * Connects the supplier price comparison feature to a ModuleBase host. The constructor gives the
 * base a new FrmSupplierCompare form and sets _isRegerestedModule, and the overrides return the
 * 48-pixel icon resource and the Chinese display name.
 */
using System.Drawing;
using LordeNix;
namespace ModuleSupplierCompare
{
    public class SupplierCompare : ModuleBase
    {
        public SupplierCompare()
            : base(new ModuleSupplierCompare.UI.FrmSupplierCompare())
        {
            _isRegerestedModule = true;
        }
        /// <summary>
        /// 返回模块图标
        /// </summary>
        /// <returns></returns>
        public override Image GetModuleIcon()
        {
            return Properties.Resources.SupplierCompare_48;
        }

        /// <summary>
        /// 返回模块中文名称
        /// </summary>
        /// <returns></returns>
        public override string GetModuleName()
        {
            return "供应商比价";
        }
    }
}
