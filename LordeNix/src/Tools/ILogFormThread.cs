using LordeNix.UI;

namespace LordeNix.Tools
{
    /// <summary>
    /// Start receives the log form and returns a bool. IsFinished lets callers poll for completion.
    /// </summary>
    public interface ILogFormThread
    {
        /// <summary>
        /// 获取线程名
        /// </summary>
        /// <returns></returns>
        string GetName();
        /// <summary>
        /// 线程是否完成
        /// </summary>
        /// <returns></returns>
        bool IsFinished();
        /// <summary>
        /// 启动线程
        /// </summary>
        /// <param name="frmLogShow"></param>
        bool Start(FrmLogShow frmLogShow);
    }
}
