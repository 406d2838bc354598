namespace LordeNix.BaseObject
{
    /// <summary>
    /// 基础对象，CALROLINObjectDictionary 按 ID 和名称装载
    /// </summary>
    public class CALROLINObject
    {
        /// <summary>
        /// 对象ID
        /// </summary>
        protected string _id = "";
        /// <summary>
        /// 对象名称
        /// </summary>
        protected string _name = "";

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="id">对象ID</param>
        /// <param name="name">对象名称</param>
        public CALROLINObject(string id, string name)
        {
            _id = id;
            _name = name;
        }

        /// <summary>
        /// 对象ID
        /// </summary>
        public string ID
        {
            get { return _id; }
        }

        /// <summary>
        /// 对象名称
        /// </summary>
        public string Name
        {
            get { return _name; }
        }
    }
}
