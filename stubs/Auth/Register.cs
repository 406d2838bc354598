// 替身（stand-in）：注册码校验。
// 真正的注册规则不在本项目中，这里不生成也不接受任何注册码：
// CheckRegisterCode 总是拒绝，所以 Common.IsRegistered 为 false，
// 只限注册用户的模块只在试用期内可用。
namespace LordeNix.Auth
{
    /// <summary>
    /// 注册码校验（替身，总是拒绝）
    /// </summary>
    public class Register
    {
        /// <summary>
        /// 校验注册码
        /// </summary>
        /// <param name="registerCode">注册码</param>
        /// <param name="message">校验信息</param>
        /// <returns>总是 false</returns>
        public static bool CheckRegisterCode(string registerCode, out string message)
        {
            message = "本版本不提供注册功能。";
            return false;
        }
    }
}
