/*
 * Pairs an old account string with a new one; equality looks only at the old account, so two
 * objects sharing an old account match even when their new accounts differ.
 */
namespace TalleRel.Common
{
    public class EmsMigratedAcctClass
    {
        public string OldAcct = string.Empty;
        public string NewAcct = string.Empty;

        public EmsMigratedAcctClass()
        {

        }

        public EmsMigratedAcctClass(string oldacct, string newacct)
        {
            OldAcct = oldacct;
            NewAcct = newacct;
        }

        public override bool Equals(object obj)
        {
            EmsMigratedAcctClass cls = (EmsMigratedAcctClass)obj;
            return OldAcct == cls.OldAcct;
        }

    }
}
