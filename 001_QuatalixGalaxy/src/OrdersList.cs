using System.ComponentModel;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// The orders shown in the batch print grid. Each record added is told which list holds it, so
    /// that a change to the record raises ItemChanged for its row (OrderRecord.InvokeListChanged
    /// calls InvokeOnListChanged). Between BeginInit and EndInit no change is reported; EndInit
    /// reports one Reset for everything loaded.
    /// </summary>
    public class OrdersList : BindingList<OrderRecord>, ISupportInitialize
    {
        private int initCount = 0;

        public OrdersList()
        {
        }

        public void BeginInit()
        {
            initCount++;
            RaiseListChangedEvents = false;
        }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0)
            {
                RaiseListChangedEvents = true;
                ResetBindings();
            }
        }

        /// <summary>
        /// Raises ListChanged for a change a record reports about itself.
        /// </summary>
        public void InvokeOnListChanged(ListChangedEventArgs e)
        {
            OnListChanged(e);
        }

        protected override void InsertItem(int index, OrderRecord item)
        {
            if (item != null) item.m_containingList = this;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, OrderRecord item)
        {
            OrderRecord old = this[index];
            if (old != null && old != item && old.m_containingList == this) old.m_containingList = null;
            if (item != null) item.m_containingList = this;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            OrderRecord old = this[index];
            if (old != null && old.m_containingList == this) old.m_containingList = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (OrderRecord record in this)
            {
                if (record != null && record.m_containingList == this) record.m_containingList = null;
            }
            base.ClearItems();
        }
    }
}
