/*
 * Holds the mail classes shown in one mail class list and reports each change to bound controls
 * through the IBindingList ListChanged event. Adding, removing, setting and clearing all pass
 * through the CollectionBase hooks. These hooks point each MailClass's Parent at this collection
 * while it is a member and set it back to null when it leaves. A member whose values change
 * reports back through MailClassChanged. Editing and removing are allowed; creating, sorting and
 * searching are not.
 */
using System;

namespace Quatalix.Galaxy
{
    /************************************************************************
     * Class : MailClasses_ObjectCollection
     * Purpose : Bindable collection of mail classes for a mail class list
     * ******************************************************************************/
    public class MailClasses_ObjectCollection : System.Collections.CollectionBase, System.ComponentModel.IBindingList
    {
        private string _menutext = "";
        private System.ComponentModel.ListChangedEventHandler onListChanged;

        public MailClasses_ObjectCollection(string menutext)
        {
            _menutext = menutext;
        }

        /// <summary>
        /// A control that shows the collection itself, such as a menu, displays this text.
        /// </summary>
        public override string ToString()
        {
            return _menutext;
        }

        /// <summary>
        /// An index at or past Count gives null instead of throwing.
        /// </summary>
        public MailClass this[int index]
        {
            set
            {
                // Setting through List runs OnSetComplete, which moves the Parent link from the
                // old class to the new one.
                List[index] = value;
            }
            // With Count 3, index 5 gives null, but a negative index still reaches List and throws
            // ArgumentOutOfRangeException.
            get
            {
                if (List.Count > index)
                {
                    return ((MailClass)List[index]);
                }
                else
                {
                    return null;
                }
            }
        }

        public void Add(MailClass aMailClass)
        {
            List.Add(aMailClass);
        }

        /// <summary>
        /// Does nothing while no handler is subscribed; the add and remove accessors of ListChanged
        /// fill onListChanged.
        /// </summary>
        protected virtual void OnListChanged(System.ComponentModel.ListChangedEventArgs ev)
        {
            if (onListChanged != null)
            {
                onListChanged(this, ev);
            }
        }
        protected override void OnClear()
        {
            // OnClear runs before the items are removed, so each can still be detached.
            foreach (MailClass _MailClass in this.List)
            {
                _MailClass.Parent = null;
            }
        }
        /// <summary>
        /// One Reset with index -1 is raised after the whole list is emptied, rather than one
        /// ItemDeleted per class, so bound controls re-read the list.
        /// </summary>
        protected override void OnClearComplete()
        {
            OnListChanged(resetEvent);
        }
        /// <summary>
        /// Runs after List.Add or an insert; the event carries the position the class now has, so
        /// Add on a list of 3 reports index 3.
        /// </summary>
        protected override void OnInsertComplete(int index, object value)
        {
            MailClass _MailClass = (MailClass)value;
            _MailClass.Parent = this;
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, index));
        }
        /// <summary>
        /// Parent is cleared only after removal has succeeded, and the event carries the position
        /// the class had.
        /// </summary>
        protected override void OnRemoveComplete(int index, object value)
        {
            MailClass _MailClass = (MailClass)value;
            _MailClass.Parent = null;
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemDeleted, index));
        }
        /// <summary>
        /// Setting a slot to the instance already there raises no event and leaves its Parent
        /// untouched.
        /// </summary>
        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            if (oldValue != newValue)
            {
                MailClass old_MailClass = (MailClass)oldValue;
                MailClass new_MailClass = (MailClass)newValue;
                old_MailClass.Parent = null;
                new_MailClass.Parent = this;
                OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
            }
        }
        /// <summary>
        /// One instance is shared by every clear, since a Reset event carries no data of its own.
        /// </summary>
        private System.ComponentModel.ListChangedEventArgs resetEvent = new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.Reset, -1);

        /// <summary>
        /// Called by a mail class of this collection when one of its values changes.
        /// </summary>
        internal void MailClassChanged(MailClass x)
        {
            // The position is found by a search on each call, so the cost grows with Count; a
            // class not in the list gives -1.
            int index = List.IndexOf(x);
            OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemChanged, index));
        }

        #region IBindingList Members
        /// <summary>
        /// Mail classes are built from a service and a date, so bound controls may edit and remove
        /// them but not create blank ones.
        /// </summary>
        bool System.ComponentModel.IBindingList.AllowEdit { get { return true; } }
        bool System.ComponentModel.IBindingList.AllowNew { get { return false; } }
        bool System.ComponentModel.IBindingList.AllowRemove { get { return true; } }
        /// <summary>
        /// Returning true here is what tells binding code to subscribe to ListChanged.
        /// </summary>
        bool System.ComponentModel.IBindingList.SupportsChangeNotification { get { return true; } }
        bool System.ComponentModel.IBindingList.SupportsSearching { get { return false; } }
        bool System.ComponentModel.IBindingList.SupportsSorting { get { return false; } }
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
        /// <summary>
        /// Throws because AllowNew is false, so bound controls must not try to create a blank
        /// class.
        /// </summary>
        object System.ComponentModel.IBindingList.AddNew()
        {
            throw new System.NotSupportedException();
        }
        /// <summary>
        /// These throw rather than return defaults; SupportsSorting is false, so binding code that
        /// checks it first does not read them.
        /// </summary>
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
        /// <summary>
        /// SupportsSearching is false, so Find is not offered to binding code.
        /// </summary>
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
