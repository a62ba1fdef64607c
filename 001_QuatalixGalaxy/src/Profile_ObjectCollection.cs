/*
 * Keeps a list of profiles that Windows Forms data binding can watch. Profiles added through Add,
 * and those removed, replaced or cleared by CollectionBase's own list operations, raise
 * ListChanged for every subscribed control. CollectionBase calls the On...Complete hooks after
 * each change to its inner list, and each hook turns the change into a ListChangedEventArgs sent
 * through OnListChanged. Bound controls may edit and remove items, but creating, sorting,
 * searching and indexing are not supported, and those members throw NotSupportedException.
 */
using System;
using Quatalix.Galaxy;

namespace TalleRel.AddressBook
{
    /************************************************************************
     * Class : Profile_ObjectCollection
     * Purpose : Bindable collection of profiles for the profile combo boxes
     * ******************************************************************************/
    public class Profile_ObjectCollection : System.Collections.CollectionBase, System.ComponentModel.IBindingList
    {
        private string _menutext = "";
        /// <summary>
        /// Holds the handlers of the ListChanged event and is null while nothing is subscribed.
        /// </summary>
        private System.ComponentModel.ListChangedEventHandler onListChanged;

        public Profile_ObjectCollection(string menutext)
        {
            _menutext = menutext;
        }

        public override string ToString()
        {
            return _menutext;
        }

        /// <summary>
        /// Going through List rather than InnerList makes CollectionBase run OnInsertComplete, so
        /// bound controls hear of the new item as ItemAdded at its index, for example index 2 when
        /// two profiles are already held.
        /// </summary>
        public void Add(GsProfile aProfile)
        {
            List.Add(aProfile);
        }

        protected virtual void OnListChanged(System.ComponentModel.ListChangedEventArgs ev)
        {
            // With no subscriber the change is dropped, and nothing is kept for a handler that
            // subscribes later.
            if (onListChanged != null)
            {
                onListChanged(this, ev);
            }
        }
        protected override void OnClearComplete()
        {
            // After Clear there is no single index to report, so a Reset with index -1 tells bound
            // controls to reread the whole list.
            OnListChanged(resetEvent);
        }
        protected override void OnInsertComplete(int index, object value)
        {
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            // The index is the position the item held before it was taken out.
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, index));
        }
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            // Both values are typed object, so this compares references: assigning the same
            // profile instance again raises nothing, while a different instance with equal
            // contents still raises ItemChanged.
            if (oldValue != newValue)
            {
                OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
            }
        }
        /// <summary>
        /// As a field initializer this is set before the constructor body runs, so it exists before
        /// any Clear reaches OnClearComplete, and one instance serves every Reset.
        /// </summary>
        private System.ComponentModel.ListChangedEventArgs resetEvent = new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1);

        #region IBindingList Members
        /// <summary>
        /// Profiles are created from their settings files, so bound controls may not create blank
        /// ones.
        /// </summary>
        bool System.ComponentModel.IBindingList.AllowEdit { get { return true; } }
        /// <summary>
        /// Kept false to match AddNew, which throws.
        /// </summary>
        bool System.ComponentModel.IBindingList.AllowNew { get { return false; } }
        bool System.ComponentModel.IBindingList.AllowRemove { get { return true; } }
        bool System.ComponentModel.IBindingList.SupportsChangeNotification { get { return true; } }
        /// <summary>
        /// Searching and sorting are reported as unsupported, so a caller must check these flags
        /// first, because Find, ApplySort, IsSorted and the other sort members below throw.
        /// </summary>
        bool System.ComponentModel.IBindingList.SupportsSearching { get { return false; } }
        bool System.ComponentModel.IBindingList.SupportsSorting { get { return false; } }
        /// <summary>
        /// The explicit accessors store the handlers in onListChanged, which is the delegate
        /// OnListChanged invokes.
        /// </summary>
        public event System.ComponentModel.ListChangedEventHandler ListChanged
        {
            add
            {
                onListChanged += value;
            }
            remove
            {
                onListChanged -= value;
            }
        }
        object System.ComponentModel.IBindingList.AddNew()
        {
            throw new System.NotSupportedException();
        }
        bool System.ComponentModel.IBindingList.IsSorted { get { throw new System.NotSupportedException(); } }
        System.ComponentModel.ListSortDirection System.ComponentModel.IBindingList.SortDirection { get { throw new System.NotSupportedException(); } }
        System.ComponentModel.PropertyDescriptor System.ComponentModel.IBindingList.SortProperty { get { throw new System.NotSupportedException(); } }
        void System.ComponentModel.IBindingList.AddIndex(System.ComponentModel.PropertyDescriptor property)
        {
            throw new System.NotSupportedException();
        }
        void System.ComponentModel.IBindingList.ApplySort(System.ComponentModel.PropertyDescriptor property, System.ComponentModel.ListSortDirection direction)
        {
            throw new System.NotSupportedException();
        }
        int System.ComponentModel.IBindingList.Find(System.ComponentModel.PropertyDescriptor property, object key)
        {
            throw new System.NotSupportedException();
        }
        void System.ComponentModel.IBindingList.RemoveIndex(System.ComponentModel.PropertyDescriptor property)
        {
            throw new System.NotSupportedException();
        }
        void System.ComponentModel.IBindingList.RemoveSort()
        {
            throw new System.NotSupportedException();
        }
        #endregion
    }
}
