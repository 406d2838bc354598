/*
 * Holds objects of one type indexed three ways: by Name, by ID, and in a list that keeps insertion
 * order. Add inserts into all three or into none, so the collections stay in step. Lookups return
 * default(T), which is null for these class types, on a missing key instead of throwing.
 * Enumeration and Count both come from the list.
 */
using System;

namespace LordeNix.BaseObject
{
    /// <summary>
    /// 装载对象的Dictionary
    /// </summary>
    public class CALROLINObjectDictionary<T>
        where T:CALROLINObject
    {
        /// <summary>
        /// Name index; Add keeps its keys unique by looking each name up before inserting.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, T> _calrolinObjectDicByName
            = new System.Collections.Generic.Dictionary<string, T>();
        private System.Collections.Generic.Dictionary<string, T> _calrolinObjectDicByID
            = new System.Collections.Generic.Dictionary<string, T>();
        /// <summary>
        /// Holds the same objects as both dictionaries, in the order they were added.
        /// </summary>
        private System.Collections.Generic.List<T> _calrolinObjectList
            = new System.Collections.Generic.List<T>();

        /// <summary>
        /// 向Dictionary中添加对象
        /// </summary>
        public bool Add(T calrolinObject)
        {
            // Both lookups run before any insert, so a rejected object leaves all three
            // collections unchanged. Example: with {Name="A", ID="1"} stored, adding {Name="A",
            // ID="2"} returns false at the name check.
            T exist = this.GetItemByName(calrolinObject.Name);
            if (null != exist)
            {
                return false;
            }
            exist = GetItemByID(calrolinObject.ID);
            if (null != exist)
            {
                return false;
            }
            //不存在则添加
            this._calrolinObjectDicByName.Add(calrolinObject.Name, calrolinObject);
            this._calrolinObjectDicByID.Add(calrolinObject.ID, calrolinObject);
            this._calrolinObjectList.Add(calrolinObject);
            return true;
        }

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <param name="calrolinObject"></param>
        public void Delete(T calrolinObject)
        {
            // Removal is keyed by the given object's ID and Name, not by reference, so an
            // equal-keyed copy removes the stored entry.
            _calrolinObjectDicByID.Remove(calrolinObject.ID);
            _calrolinObjectDicByName.Remove(calrolinObject.Name);
            foreach (T item in _calrolinObjectList)
            {
                if (item.ID.CompareTo(calrolinObject.ID) == 0)
                {
                    // The break right after Remove is required: changing a List during foreach
                    // invalidates its enumerator, and the next step would throw
                    // InvalidOperationException. Only the first entry whose ID matches is removed.
                    _calrolinObjectList.Remove(item);
                    break;
                }
            }
        }

        /// <summary>
        /// 清除所有内容
        /// </summary>
        public void Clear()
        {
            // All three collections are cleared together so no index keeps objects the others have
            // dropped.
            this._calrolinObjectDicByID.Clear();
            this._calrolinObjectDicByName.Clear();
            this._calrolinObjectList.Clear();
        }

        /// <summary>
        /// 根据名称返回对象
        /// </summary>
        public T GetItemByName(string name)
        {
            T calrolinObject = default(T);
            try
            {
                // A missing key makes the indexer throw KeyNotFoundException, which is swallowed
                // here so the caller gets default(T).
                calrolinObject = this._calrolinObjectDicByName[name];
            }
            catch
            {
            }

            return calrolinObject;
        }

        /// <summary>
        /// 根据ID值返回对象
        /// </summary>
        public T GetItemByID(string id)
        {
            T calrolinObject = default(T);
            try
            {
                calrolinObject = this._calrolinObjectDicByID[id];
            }
            catch
            { 
            }
            return calrolinObject;
        }

        /// <summary>
        /// Returning the List's enumerator lets foreach walk objects in insertion order; calling
        /// Add or Delete during that loop invalidates it.
        /// </summary>
        public System.Collections.Generic.List<T>.Enumerator GetEnumerator()
        {
            return this._calrolinObjectList.GetEnumerator();
        }

        public int Count
        {
            get { return this._calrolinObjectList.Count; }
        }
        
    }

}
