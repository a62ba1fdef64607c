namespace Quatalix.Galaxy
{
    /// <summary>
    /// One item code of a mail class's customs item list, with the name shown for it.
    /// </summary>
    public class ItemCodeName
    {
        public string ItemCode;
        public string ItemName;

        public ItemCodeName(string itemCode, string itemName)
        {
            ItemCode = itemCode;
            ItemName = itemName;
        }

        public override string ToString()
        {
            return ItemName;
        }
    }
}
