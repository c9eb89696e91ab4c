/*
 * Lets a bound grid sort the list by a column. ApplySortCore reorders the inner Items and records
 * the property and direction, which the four overridden core properties report back to the
 * binding. RemoveSortCore clears only the flag and the property, so the current order stays as it
 * is.
 */
namespace FenreTro.Controls
{
    #region Imports/Namespaces
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    #endregion

    /// <summary>
    /// BindingList that a DataGridView can sort by clicking a column
    /// </summary>
    /// <typeparam name="T">Type of the entries</typeparam>
    public class SortableBindingList<T> : BindingList<T>
    {
        private bool _isSorted;
        private ListSortDirection _sortDirection;
        private PropertyDescriptor _sortProperty;

        public SortableBindingList() : base()
        {
        }

        public SortableBindingList(IList<T> list) : base(list)
        {
        }

        protected override bool SupportsSortingCore => true;
        protected override bool IsSortedCore => _isSorted;
        protected override ListSortDirection SortDirectionCore => _sortDirection;
        protected override PropertyDescriptor SortPropertyCore => _sortProperty;

        /// <summary>
        /// Sorts the entries by the property's values, nulls first
        /// </summary>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // ToList materialises the sorted copy before Items is cleared; the query is lazy, so
            // without it the clear would empty its own source. Values are compared as object, so a
            // column whose values don't implement IComparable throws here.
            List<T> sorted = direction == ListSortDirection.Ascending
                ? Items.OrderBy(item => prop.GetValue(item)).ToList()
                : Items.OrderByDescending(item => prop.GetValue(item)).ToList();

            // Writing to Items rather than to the list itself raises no event per entry; the
            // single Reset below makes the bound control reload all rows at once.
            Items.Clear();
            foreach (T item in sorted)
                Items.Add(item);

            _sortProperty = prop;
            _sortDirection = direction;
            _isSorted = true;
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        protected override void RemoveSortCore()
        {
            _isSorted = false;
            _sortProperty = null;
        }
    }
}
