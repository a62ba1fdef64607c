using System;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Collection of LayoutObject items: the DAZzle layouts allowed for one kind of label.
    /// </summary>
    public class Layouts_ObjectCollection : System.Collections.CollectionBase
    {
        public void Add(LayoutObject aLayoutObject)
        {
            // There is no duplicate check, so the same layout can be listed more than once.
            List.Add(aLayoutObject);
        }
    }
}
