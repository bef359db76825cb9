using System.Collections;
using System.Collections.Generic;

namespace TORDERIO
{
    /// <summary>
    /// A list that tells its owner when elements come and go, so a project or structure can keep
    /// each child's Parent in step with the list it sits in.
    /// </summary>
    public class CList<T> : IEnumerable<T>
    {
        public delegate void ListModifiedHandler(T element);
        public delegate void ListClearedHandler();

        public event ListModifiedHandler Added;
        public event ListModifiedHandler Inserted;
        public event ListModifiedHandler Removed;
        /// <summary>
        /// Raised before the list is emptied, so handlers can still reach every element.
        /// </summary>
        public event ListClearedHandler Clearing;

        private readonly List<T> m_Items = new List<T>();

        #region Operations
        public void Add(T element)
        {
            m_Items.Add(element);
            Added?.Invoke(element);
        }

        public void Insert(int index, T element)
        {
            m_Items.Insert(index, element);
            Inserted?.Invoke(element);
        }

        /// <summary>
        /// Removed is raised only when the element was in the list.
        /// </summary>
        public bool Remove(T element)
        {
            bool removed = m_Items.Remove(element);
            if (removed)
            {
                Removed?.Invoke(element);
            }
            return removed;
        }

        public void Clear()
        {
            Clearing?.Invoke();
            m_Items.Clear();
        }

        public bool Contains(T element)
        {
            return m_Items.Contains(element);
        }

        /// <summary>
        /// Enumerates a copy, so a handler that detaches elements while the list is walked (the
        /// Clearing handlers set each Parent to null, which removes it) does not break the loop.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return ((IEnumerable<T>)m_Items.ToArray()).GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}
