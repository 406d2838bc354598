using LordeNix.Tools;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 表格数据状态标识变量
    /// </summary>
    public enum ModifyFlag
    {
        /// <summary>
        /// 未添加和删除
        /// </summary>
        NoAction = 1,
        /// <summary>
        /// 添加
        /// </summary>
        Append = 2,
        /// <summary>
        /// 删除
        /// </summary>
        Remove = 3,
        /// <summary>
        /// 更新
        /// </summary>
        Update = 4
    }
}
