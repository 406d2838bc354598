using System.Drawing;
using LordeNix;
namespace ModuleCostStructureAnalyze
{
    /// <summary>
    /// Registers the business-tax-to-VAT estimate module; its form is created once, when the module
    /// is constructed.
    /// </summary>
    public class CostStructureAnalyze : ModuleBase
    {
        public CostStructureAnalyze()
            : base(new ModuleCostStructureAnalyze.UI.FrmCostStructureAnalyze())
        {
        }
        /// <summary>
        /// 返回模块图标
        /// </summary>
        /// <returns></returns>
        public override Image GetModuleIcon()
        {
            return Properties.Resources.CostStructureAnalyze_48;
        }

        /// <summary>
        /// 返回模块中文名称
        /// </summary>
        /// <returns></returns>
        public override string GetModuleName()
        {
            return "营改增测算";
        }
    }
}
