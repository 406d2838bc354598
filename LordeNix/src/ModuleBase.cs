using System;
using System.Windows.Forms;

namespace LordeNix
{
    /// <summary>
    /// 客户端模块基类
    /// </summary>
    public abstract class ModuleBase
    {
        /// <summary>
        /// 获取模块树节点图标
        /// </summary>
        public abstract System.Drawing.Image GetModuleIcon();
        /// <summary>
        /// 获取模块树节点名称
        /// </summary>
        /// <returns></returns>
        public abstract string GetModuleName();
        /// <summary>
        /// 模块窗口
        /// </summary>
        private System.Windows.Forms.Form _form = null;
        /// <summary>
        /// 是否是已经注册的模块
        /// </summary>
        protected bool _isRegerestedModule = false;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="form"></param>
        public ModuleBase(Form form)
        {
            _form = form;
        }
        /// <summary>
        /// 获取模块窗口
        /// </summary>
        /// <param name="authKey"></param>
        /// <returns></returns>
        public Form GetModuleForm(string authKey)
        {
            // authKey must not be null. Only a key that compares equal returns the form. Any other
            // key gets null, so callers must check.
            if (authKey.CompareTo("MODULE_AUTH_KEY_PLACEHOLDER") == 0)
                return _form;
            return null;
        }

        /// <summary>
        /// 是否是已注册的模块
        /// </summary>
        public bool IsRegerestedModule
        {
            get
            {
                // Stays false unless a derived module sets the protected field.
                return _isRegerestedModule;
            }
        }
    }
}
