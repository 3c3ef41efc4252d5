/*
 * A set of class references backed by a Dictionary whose short values are ignored; membership goes
 * by reference equality, so two distinct objects that compare equal are both kept.
 */
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;

namespace GARTAREN.Roguelike
{
    public partial class HashSet<T> : System.Collections.Generic.ICollection<T>, System.Collections.Generic.IEnumerable<T>, System.Collections.IEnumerable where T : class
    {
        private System.Collections.Generic.Dictionary<T, short> _dict = new System.Collections.Generic.Dictionary<T, short>(ReferenceEqualityComparer.Instance);

        public int Count { get { return _dict.Count; } }

        public bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public void Add(T item)
        {
            // Indexer assignment rather than Dictionary.Add, so adding an item already present
            // leaves one entry and throws nothing; a null item throws, as any null Dictionary key
            // does.
            _dict[item] = 0;
        }

        public void Clear()
        {
            _dict.Clear();
        }

        public bool Contains(T item)
        {
            return _dict.ContainsKey(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _dict.Keys.CopyTo(array, arrayIndex);
        }

        public bool Remove(T item)
        {
            // Returns false when the item was not in the set.
            return _dict.Remove(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Enumerates the dictionary's keys; changing the set during enumeration throws, as for
            // any Dictionary.
            return _dict.Keys.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
