/*
 * Keeps an ordered, labelled list of ServiceOptionClass items and reports list changes to
 * ListChanged subscribers through IBindingList, so a bound view can follow them. CollectionBase
 * sends every insert, removal, replacement and clear through the protected On hooks below. Those
 * hooks set an item's Parent to this collection when it enters and to null when it leaves, then
 * raise the matching ListChangedType. Items report their own edits through ServiceOptionChanged,
 * which becomes an ItemChanged event. Searching and sorting are declared unsupported, and their
 * members throw NotSupportedException.
 */
using System;
namespace TalleRel.Common
{
    /************************************************************************
     * Class : ServiceOption_ObjectCollection
     * Purpose : Bindable collection of service options for a menu entry
     * ******************************************************************************/
    public class ServiceOption_ObjectCollection : System.Collections.CollectionBase, System.ComponentModel.IBindingList
    {
        /************************************************************************
         * Variable declaration
         * ******************************************************************************/
        private string _menutext = "";
        /// <summary>
        /// Backing delegate for the ListChanged event; it is null while nobody is subscribed, which
        /// is why OnListChanged checks it before invoking.
        /// </summary>
        private System.ComponentModel.ListChangedEventHandler onListChanged;
        /************************************************************************
         * Property : MenuText
         * ******************************************************************************/
        public string MenuText
        {
            get { return _menutext; }
            set { _menutext = value; }
        }
        /************************************************************************
         * Name : ServiceOption_ObjectCollection
         * Inputs : menutext
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public ServiceOption_ObjectCollection(string menutext)
        {
            // Stores the text as given, so passing null replaces the empty-string default and
            // ToString then returns null.
            _menutext = menutext;
        }
        /************************************************************************
         * Name : ToString
         * Output : menu text
         * Note : N/A 
         * ******************************************************************************/
        public override string ToString()
        {
            // Returning the menu text means anything that shows the collection through ToString
            // displays its label rather than the type name.
            return _menutext;
        }
        /************************************************************************
         * Name : Item
         * Purpose : gets or sets the option at the given index
         * Inputs : index
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public ServiceOptionClass this[int index]
        {
            set
            {
                // The write goes through CollectionBase, which throws for an index outside
                // 0..Count-1 and otherwise runs OnSetComplete to move Parent and raise
                // ItemChanged.
                List[index] = value;
            }
            get
            {
                // An index past the end yields null instead of throwing; with Count 2, index 5
                // returns null. A negative index is not caught here and still makes List throw.
                if (List.Count > index)
                {
                    return ((ServiceOptionClass)List[index]);
                }
                else
                {
                    return null;
                }
            }
        }

        /************************************************************************
         * Name : Add
         * Inputs : aServiceOption
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public void Add(ServiceOptionClass aServiceOption)
        {
            List.Add(aServiceOption);
        }
        /************************************************************************
         * Name : AddNew
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public ServiceOptionClass AddNew()
        {
            // Public and data-binding callers share the explicit IBindingList.AddNew path, so both
            // get a new None option that is already appended, parented and announced.
            return (ServiceOptionClass)((System.ComponentModel.IBindingList)this).AddNew();
        }
        /************************************************************************
         * Name : Remove
         * Inputs : index
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public void Remove(int index)
        {
            // Unlike the indexer getter, this does not guard the index, so an out-of-range value
            // throws; a valid removal runs OnRemoveComplete.
            List.RemoveAt(index);
        }
        /************************************************************************
         * Name : RemoveOption
         * Inputs : opt2remove
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public void RemoveOption(ServiceOption opt2remove)
        {
            // Removes every item whose ServiceOption matches, not just the first, and each removal
            // raises its own ItemDeleted event.
            for (int I = 0; I < List.Count; I++)
            {
                ServiceOptionClass aServiceOption = (ServiceOptionClass)List[I];
                if (aServiceOption.ServiceOption == opt2remove)
                {
                    List.RemoveAt(I);
                    I--;
                }
            }
        }
        /************************************************************************
         * Name : Insert
         * Inputs : index, option
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public void Insert(int index, ServiceOptionClass option)
        {
            List.Insert(index, option);
        }
        /************************************************************************
         * Name : IncludeServiceOption
         * Inputs : index, option
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public void IncludeServiceOption(int index, ServiceOptionClass option)
        {
            // The option is inserted only when no existing item has the same ServiceOption value.
            // Duplicates are matched by value, not by reference, and are silently ignored.
            bool found = false;
            foreach (ServiceOptionClass _so in List)
            {
                if (_so.ServiceOption == option.ServiceOption)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                List.Insert(index, option);
            }
        }
        /************************************************************************
         * Name : Equals
         * Inputs : collection
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public bool Equals(ServiceOption_ObjectCollection collection)
        {
            // Lists are equal only with the same count and pairwise-equal items in the same order;
            // [A, B] and [B, A] differ. This overload does not override object.Equals.
            if (collection == null)
                return false;
            if (collection.Count != Count)
                return false;

            for (int i = 0; i < Count; i++)
            {
                if (!List[i].Equals(collection.List[i]))
                    return false;
            }
            return true;
        }
        protected virtual void OnListChanged(System.ComponentModel.ListChangedEventArgs ev)
        {
            if (onListChanged != null)
            {
                onListChanged(this, ev);
            }
        }
        /// <summary>
        /// OnClear runs while the items are still in the list, which is the only chance to detach
        /// them. Clear does not call OnRemoveComplete for each item.
        /// </summary>
        protected override void OnClear()
        {
            foreach (ServiceOptionClass _ServiceOptionClass in this.List)
            {
                _ServiceOptionClass.Parent = null;
            }
        }
        protected override void OnClearComplete()
        {
            // A single Reset replaces per-item deletions after Clear and tells subscribers to
            // re-read the whole list; index -1 carries no position.
            OnListChanged(resetEvent);
        }
        protected override void OnInsertComplete(int index, object value)
        {
            ServiceOptionClass _ServiceOptionClass = (ServiceOptionClass)value;
            // Parent is set only after the insert succeeded, so an item that fails to insert is
            // never attached.
            _ServiceOptionClass.Parent = this;
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            ServiceOptionClass _ServiceOptionClass = (ServiceOptionClass)value;
            _ServiceOptionClass.Parent = null;
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, index));
        }
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            // Compares references, so storing the same instance again at an index changes no
            // Parent and raises no event.
            if (oldValue != newValue)
            {
                ServiceOptionClass old_ServiceOptionClass = (ServiceOptionClass)oldValue;
                ServiceOptionClass new_ServiceOptionClass = (ServiceOptionClass)newValue;
                old_ServiceOptionClass.Parent = null;
                new_ServiceOptionClass.Parent = this;
                OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
            }
        }
        /// <summary>
        /// The field initializer runs before the constructor body, so the shared Reset arguments
        /// exist before any Clear can happen; one instance is reused for every reset.
        /// </summary>
        private System.ComponentModel.ListChangedEventArgs resetEvent = new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1);
        internal void ServiceOptionChanged(ServiceOptionClass x)
        {
            // IndexOf gives -1 when x is not in this list, and the ItemChanged event is then
            // raised with index -1.
            int index = List.IndexOf(x);
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
        }

        #region IBindingList Members
        /// <summary>
        /// Edit, new and remove are always allowed, so bound views may change the list freely
        /// through these paths.
        /// </summary>
        bool System.ComponentModel.IBindingList.AllowEdit
        {
            get
            {
                return true;
            }
        }
        bool System.ComponentModel.IBindingList.AllowNew
        {
            get
            {
                return true;
            }
        }
        bool System.ComponentModel.IBindingList.AllowRemove
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Change notification is advertised because the On hooks raise ListChanged. Searching and
        /// sorting are reported false, so Find, ApplySort and the index members throw if called
        /// anyway.
        /// </summary>
        bool System.ComponentModel.IBindingList.SupportsChangeNotification { get { return true; } }
        bool System.ComponentModel.IBindingList.SupportsSearching { get { return false; } }
        bool System.ComponentModel.IBindingList.SupportsSorting { get { return false; } }
        /// <summary>
        /// Custom accessors attach handlers to onListChanged, and the same public event also
        /// fulfils IBindingList.ListChanged.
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
            // The new item starts as ServiceOption.None. List.Add runs OnInsertComplete, so it is
            // parented and ItemAdded is raised before it is returned.
            ServiceOptionClass _serviceOption = new ServiceOptionClass(ServiceOption.None);
            List.Add(_serviceOption);
            return _serviceOption;
        }
        bool System.ComponentModel.IBindingList.IsSorted
        {
            get
            {
                // Throws instead of returning false, so callers must check SupportsSorting before
                // reading it.
                throw new System.NotSupportedException();
            }
        }
        System.ComponentModel.ListSortDirection System.ComponentModel.IBindingList.SortDirection
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }
        System.ComponentModel.PropertyDescriptor System.ComponentModel.IBindingList.SortProperty
        {
            get
            {
                throw new System.NotSupportedException();
            }
        }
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
