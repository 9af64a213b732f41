/*
 * Presents a shared list of inventory grid items as a filtered list: with IsAlcohol set it keeps
 * strong-alcohol items, otherwise it keeps the rest, and items with a blank ProductVCode pass both
 * filters. Reads, counts, searches and enumeration go through the filtered view, which is rebuilt
 * from the backing list on every access, so changes to the backing list or to IsAlcohol show at
 * once. Writes go to the backing list, and a filtered index is turned into a backing index by
 * looking up that item there.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Inventory
{
    public class InventoryList : IList<InventoryGridItem>, IList
    {
        public InventoryList(List<InventoryGridItem> list, bool isAlcohol)
        {
            _list = list;
            IsAlcohol = isAlcohol;
        }

        public int Count => _filteredList.Count;

        public bool IsReadOnly => ((IList)_list).IsReadOnly;

        public bool IsFixedSize => ((IList)_list).IsFixedSize;

        public object SyncRoot => ((IList)_list).SyncRoot;

        public bool IsSynchronized => ((IList)_list).IsSynchronized;

        public InventoryGridItem this[int index]
        {
            get
            {
                return _filteredList[index];
            }
            set
            {
                // The item at the filtered position is found in the backing list with IndexOf,
                // which returns the first equal item, so with duplicates the first occurrence is
                // replaced.
                _list[_list.IndexOf(_filteredList[index])] = value;
            }
        }

        object IList.this[int index]
        {
            get
            {
                return this[index];
            }
            set
            {
                this[index] = (InventoryGridItem)value;
            }
        }

        public void Add(InventoryGridItem item)
        {          
            // The item is appended to the backing list and shows in this view only if it passes
            // the current filter.
            _list.Add(item);
        }

        public void Clear()
        {
            // The loop walks a fresh filtered snapshot, so removing from the backing list does not
            // disturb it; items hidden by the filter remain.
            foreach (InventoryGridItem item in _filteredList)
                _list.Remove(item);
        }

        public bool Contains(InventoryGridItem item)
        {
            return _filteredList.Contains(item);
        }

        public void CopyTo(InventoryGridItem[] array, int arrayIndex)
        {
            _filteredList.CopyTo(array, arrayIndex);
        }

        public IEnumerator<InventoryGridItem> GetEnumerator()
        {
            return _filteredList.GetEnumerator();
        }

        public int IndexOf(InventoryGridItem item)
        {
            return _filteredList.IndexOf(item);
        }

        public void Insert(int index, InventoryGridItem item)
        {            
            // Inserts just before the backing position of the filtered item at index, leaving
            // hidden items in place.
            _list.Insert(_list.IndexOf(_filteredList[index]), item);
        }

        public bool Remove(InventoryGridItem item)
        {
            return _list.Remove(item);
        }

        public void RemoveAt(int index)
        {            
            _list.RemoveAt(_list.IndexOf(_filteredList[index]));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return _filteredList.GetEnumerator();
        }

        public int Add(object value)
        {            
            ((IList)_list).Add(value);
            // Returns -1 when the added value is excluded by the filter.
            return ((IList)_filteredList).IndexOf(value);
        }

        public bool Contains(object value)
        {
            return ((IList)_filteredList).Contains(value);
        }        

        public int IndexOf(object value)
        {
            return ((IList)_filteredList).IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            ((IList)_list).Insert(_list.IndexOf(_filteredList[index]), value);
        }

        public void Remove(object value)
        {
            ((IList)_list).Remove(value);
        }

        public void CopyTo(System.Array array, int index)
        {
            ((IList)_filteredList).CopyTo(array, index);
        }

        List<InventoryGridItem> _list;

        /// <summary>
        /// A new list is built on each read, so every Count, indexer or Contains call scans the
        /// whole backing list.
        /// </summary>
        List<InventoryGridItem> _filteredList => IsAlcohol ? _list.Where(x => string.IsNullOrWhiteSpace(x.ProductVCode) || Utils.Misc.IsStrongAlcohol(x.ProductVCode)).ToList() : _list.Where(x => string.IsNullOrWhiteSpace(x.ProductVCode) || !Utils.Misc.IsStrongAlcohol(x.ProductVCode)).ToList();

        /// <summary>
        /// Changing this switches which items the view shows, with nothing to refresh.
        /// </summary>
        public bool IsAlcohol { get; set; }
    }
}
