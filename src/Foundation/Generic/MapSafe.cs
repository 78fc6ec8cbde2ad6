/*
 * A Dictionary whose inserts and deletes can be deferred. AddLazy and DeleteLazy stage keys in
 * side lists, and ProcCached applies them later. This lets edits be queued while the dictionary is
 * being enumerated. Staged adds are applied before staged removes.
 */
using UnityEngine;
using System.Collections.Generic;



namespace Foundation.Generic
{
    /// <summary>
    /// 这个是可扩展的LIST
    /// </summary>
    /// <typeparam name="TKey"></typeparam>
    /// <typeparam name="TValue"></typeparam>
    public class MapSafe<TKey, TValue> : Dictionary<TKey, TValue>
    {
         List<TKey> m_cacheKey = new List<TKey>();

         List<TValue> m_cachedVal = new List<TValue>();

         List<TKey> m_cachedRemove = new List<TKey>();

         /// <summary>
         /// 终止于执行末尾，去除和增加内容
         /// </summary>
        public void ProcCached()
        {
            if (m_cacheKey.Count > 0)
            {
                for (int i = 0; i < m_cacheKey.Count; ++i)
                {
                    // Keys and values are paired by index in the two parallel lists. Set
                    // overwrites an existing key, so a key staged twice keeps the later value.
                    this.Set(m_cacheKey[i], m_cachedVal[i]);
                }

                m_cacheKey.Clear();
                m_cachedVal.Clear();
            }

            if (m_cachedRemove.Count > 0)
            {
                for (int i = 0; i < m_cachedRemove.Count; ++i)
                {
                    this.Delete(m_cachedRemove[i]);
                }

                m_cachedRemove.Clear();
            }


        }

        public void DeleteLazy(TKey key)
        {
            m_cachedRemove.Add(key);

        }

        /// <summary>
        /// 去掉在remove中相同的属性
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public void AddLazy(TKey key, TValue val)
        {
            m_cacheKey.Add(key);
            m_cachedVal.Add(val);

            // A later add cancels one earlier staged delete of that key, because ProcCached runs
            // removes after adds and would otherwise erase the new entry. A DeleteLazy made after
            // the add still wins.
            if (m_cachedRemove.Contains(key))
              m_cachedRemove.Remove(key);
        }
        
    }

}
