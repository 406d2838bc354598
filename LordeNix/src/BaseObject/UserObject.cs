using System;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 用户对象
    /// </summary>
    public class UserObject
    {
        /// <summary>
        /// 用户类型
        /// </summary>
        public enum UserType
        {
            /// <summary>
            /// 正常权限
            /// </summary>
            Normal=0,
            /// <summary>
            /// 管理员
            /// </summary>
            Administrator=1,
            /// <summary>
            /// 超级用户
            /// </summary>
            System=2
        }

        /// <summary>
        /// The only constructor always replaces these defaults and stores its arguments as given,
        /// null included.
        /// </summary>
        private string _userID="";
        private string _userName="";
        private UserType _userType = UserType.Normal;

        /// <summary>
        /// 初始化类
        /// </summary>
        /// <param name="userID">用户标识</param>
        /// <param name="userName">用户名</param>
        /// <param name="userType">用户类型</param>
        public UserObject(string userID, string userName, UserType userType)
        {
            _userID = userID;
            _userName = userName;
            _userType = userType;
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            // UserID and Type are fixed at construction. UserName is the only member that can
            // change afterwards.
            get { return _userID; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName
        {
            get { return _userName; }
            set { this._userName = value; }
        }

        /// <summary>
        /// 用户类型
        /// </summary>
        public UserType Type
        {
            get { return _userType; }
        }

    }
}
