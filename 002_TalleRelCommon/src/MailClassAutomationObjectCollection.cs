using System;
namespace TalleRel.Common
{
    /// <summary>
    /// Collection of MailClassAutomationObject items.
    /// </summary>
    public class MailClassAutomationObjectCollection : System.Collections.CollectionBase
    {
        /************************************************************************
        's * Name : Add
        /// Purpose : method to add
        /// Inputs : aMailClassAutomationObject
        /// Output : N/A
        /// Note : N/A 
        /// ******************************************************************************/
        public void Add(MailClassAutomationObject aMailClassAutomationObject)
        {
            // There is no duplicate check, so the same object can be added more than once.
            List.Add(aMailClassAutomationObject);
        }
        /************************************************************************
        's * Name : Remove
        /// Purpose : method to remove
        /// Inputs : index
        /// Output : N/A
        /// Note : N/A 
        /// ******************************************************************************/
        public void Remove(int index)
        {
            // An index outside 0 to Count-1 is ignored rather than throwing, so removing from an
            // empty collection does nothing.
            if (index > Count - 1 || index < 0)
            {
                return;
            }
            else
            {
                // The index is already known to be in range here, so RemoveAt cannot fail on
                // bounds.
                List.RemoveAt(index);
            }
        }
        /************************************************************************
         * Name : Item
         * Purpose : returns the item at the given index
         * Inputs : Index
         * Output : N/A
         * Note : N/A 
         * ******************************************************************************/
        public MailClassAutomationObject Item(int Index)
        {
            // The appropriate item is retrieved from the List object and
            // explicitly cast to the MailClassAutomationObject type, then returned to the
            // caller.
            return (MailClassAutomationObject)List[Index];
        }
    }
}
