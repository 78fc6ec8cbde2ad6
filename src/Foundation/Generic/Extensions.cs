using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using System.Linq;


//扩充基本的集合类操作
namespace Foundation.Generic
{
    /// <summary>
    /// 扩展函数
    /// 
    /// 扩展函数的集合，所有集合类的扩展都写在下面
    /// 
    /// </summary>
    public static class Extensions
    {

        /// <summary>
        /// linkList，因为谓词的问题
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <param name="cmp"></param>
        public static void Sort<T>(this LinkedList<T> list, Comparison<T> cmp)
        {
            // Lists with zero or one element are left unchanged.
            if (list.Count < 2)
                return;

            // 谓词太烦了,用非curry的处理方式
            List<T> sorted = list.OrderBy(e => e, new InnerCmpImpl<T>(cmp)).ToList();
            // Clearing and re-adding creates new nodes, so LinkedListNode references taken before
            // the sort no longer belong to the list. OrderBy is stable, so elements that compare
            // equal keep their order.
            list.Clear();
            foreach (T item in sorted)
                list.AddLast(item);
 
        }

        /// <summary>
        /// Here cmp is a key selector, not a comparison: elements end up in ascending order of the
        /// int it returns.
        /// </summary>
        public static void Sort<T>(this LinkedList<T> list, Func<T,int> cmp)
        {
            if (list.Count < 2)
                return;

            // 谓词太烦了,用非curry的处理方式
            List<T> sorted = list.OrderBy(cmp).ToList();
            list.Clear();
            foreach (T item in sorted)
                list.AddLast(item);

        }

        //辅助类
        private class InnerCmpImpl<T> : IComparer<T>
        {
            internal Comparison<T> m_cmp;

            internal InnerCmpImpl(Comparison<T> cmp)
            {
                this.m_cmp = (cmp);
            }

            public int Compare(T x, T y)
            {
                return m_cmp(x, y);

            }
        }

        //-------------------------------------
        // Map
        //-------------------------------------
        public static TValue Find<TKey, TValue>(this Dictionary<TKey, TValue> map, TKey key)
        {
            // A missing key yields default(TValue), which cannot be told apart from a stored
            // default such as null or 0.
            if (map.ContainsKey(key))
             return map[key];

            return default(TValue);

        }


        /// <summary>
        /// No exception if key not exist.
        /// </summary>
        /// <returns>true if succ OR false if key is not exist</returns>
        public static bool Set<TKey, TValue>(this Dictionary<TKey, TValue> map, TKey key, TValue value_)
        {
            // Returns false when the key was added and true when an existing value was replaced.
            if (!map.ContainsKey(key))
            {
                map.Add(key, value_);
                return false;
            }
            else
            {     
                map[key] = value_;  // set
                return true;

            }

        }


        /// <summary>
        /// 两个key的设置接口
        /// 
        /// : no exception if key or key2 ont exist.
        /// 
        /// </summary>
        /// <returns>true if succ OR false if key or key2 is not exist</returns>
        public static bool Set<TKey, TKey2, TValue>(this Dictionary<TKey, Dictionary<TKey2, TValue>> map, TKey key, TKey2 key2, TValue value_)
        {
            bool ret = false;
            if (!map.ContainsKey(key))
            {
                map.Add(key, new Dictionary<TKey2, TValue>());
            }
            else
            {

                ret = true;
            }

            // True only when both the outer and the inner key already existed. A missing outer key
            // gets an inner dictionary first. Example: outer key present and inner key missing
            // stores the value and returns false.
            ret = map[key].Set(key2, value_) && ret;
            return ret;

        }

        public static bool Delete<Tkey, TValue>(this Dictionary<Tkey, TValue> map, Tkey key)
        {
            if (map.ContainsKey(key))
            {
                map.Remove(key);
                return true;
            }

            return false;
        }

        /// <summary>
        /// 2key的删除接口
        /// </summary>
        /// <typeparam name="TKey"></typeparam>
        /// <typeparam name="TKey2"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="map"></param>
        /// <param name="key"></param>
        /// <param name="key2"></param>
        /// <returns></returns>
        public static bool Delete<TKey, TKey2, TValue>(this Dictionary<TKey, Dictionary<TKey2, TValue>> map, TKey key, TKey2 key2)
        {
            // A missing outer key makes Find return null, so the result is false and nothing
            // changes.
            Dictionary<TKey2, TValue> val = map.Find(key);
            if (val != null)
            {
                return val.Delete(key2);
            }

            return false;
        }

        /// <summary>
        /// hashset的删除接口
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="hs"></param>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool Delete<T>(this HashSet<T> hs, T item)
        {
            if (hs.Contains(item))
            {
                hs.Remove(item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// To format string special for charactor a space.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="collection"></param>
        /// <returns></returns>
        public static string ToFormattedString<T>(this IEnumerable<T> collection)
        {
            StringBuilder sb = new StringBuilder();
            foreach (T item in collection)
            {
                // Each item is followed by one space, so the result has a trailing space and an
                // empty collection gives an empty string. A null item throws
                // NullReferenceException.
                sb.Append(item.ToString() + " ");
            }
            return sb.ToString();
        }

        
        /// <summary>
        /// 因为经常要操作list的删除，新封装保持思想的一致性，这个函数终止于return function值时的位置
        /// </summary>
        /// <param name="list"></param>
        /// <param name="fn"></param>
        /// <returns></returns>
        public static int Match<T>(this List<T> list, DelegateDeclare.BoolFnT<T> fn)
        {
            //注意lambda 表达式中的变量不要既读又写
            //查不到的话u是应该返回C#中返回的-1
            for (int i = list.Count - 1; i >= 0; --i)
            {
                // Scans from the end, so the highest matching index is returned; -1 when nothing
                // matches.
                if (fn(list[i])) return i;
            }

            return -1;
        }

        //不判断指针
        public static TV GetOrCreate<TK, TV>(this Dictionary<TK, TV> d, TK key) where TV : new()
        {
            // A null key throws from Dictionary. A missing key gets a new TV stored and returned.
            if (d.ContainsKey(key))
                return d[key];

            d.Add(key, new TV());

            return d[key];
        }

    }


}
