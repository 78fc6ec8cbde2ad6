/*
 * A list that defers edits made while it is being looped over. Callers put pending changes in
 * listRemove and listAdd, and ProcAddAndRemove applies them to list. The enumerator calls
 * ProcAddAndRemove on Reset and on Dispose. Because foreach disposes its enumerator, queued edits
 * land when each loop ends, and the loop itself sees the list as it was.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;






namespace Foundation.Generic
{

    /// <summary>
    /// 借鉴asset store MOBA
    /// 
    /// 扩展函数的集合，所有集合类的扩展都写在下面
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ListSafe<T> : IEnumerable<T>
    {


        public List<T> list = new List<T>();


        public List<T> listRemove = new List<T>();

        public List<T> listAdd = new List<T>();


        public IEnumerator<T> GetEnumerator()
        {
            return new Enum<T>(this);
         }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return new Enum<T>(this);
        }

        internal struct Enum<T_> : IEnumerator<T_>
        {

            private int i;
            private ListSafe<T_> ls;

            #region API For IEnumerator<T>

            internal Enum(ListSafe<T_> owner)
            {
                this.ls = owner;
                i = 0;
            }

            object IEnumerator.Current
            {
                get { return ls.list[i - 1]; }
            }

            public T_ Current
            {
                get
                {
                    return ls.list[i - 1];
                }
            }

            public bool MoveNext()
            {
                // Post-increment leaves i one past the current item, which is why Current reads
                // list[i - 1]. With three items, calls return true at i = 0, 1 and 2, and false at
                // 3.
                return i++ < ls.list.Count;
            }

            
            public void Reset()
            {
                ls.ProcAddAndRemove();
                i = 0;
            }


            public void Dispose()
            {
                //释放内部资源
                //also这个enum也可以作为成员使用
                ls.ProcAddAndRemove();
                // After Dispose the enumerator no longer references its owner and cannot be used
                // again.
                ls = null;
                i = 0;
            }

            #endregion API For IEnumerator<T>
        }

        /// <summary>
        /// 处理结尾的时候
        /// </summary>
        public void ProcAddAndRemove()
        {
            // Removals run before additions, so an item staged in both lists ends up present.
            // List.Remove drops only the first equal element.
            foreach(T targ in listRemove){
                list.Remove(targ);
            }
            listRemove.Clear();

            foreach (T targ in listAdd)
            {
                list.Add(targ);
            }
            listAdd.Clear();

        }

    }
}
