/*
 * Holds a code and a mail class string, both empty by default, and CheckForMatch reports whether a
 * given code equals the stored code under ordinal, case-sensitive string comparison.
 */
namespace TalleRel.Common
{
    public class MailClassAutomationObject
    {
        private string code;
        private string mailclass;

        public MailClassAutomationObject()
        {
            code = "";
            mailclass = "";
        }
        public MailClassAutomationObject(string theCode, string theMailClass)
        {
            code = theCode;
            mailclass = theMailClass;
        }

        public string Code { get => code; set => code = value; }
        public string MailClass { get => mailclass; set => mailclass = value; }

        /// <summary>
        /// A null argument matches only when the stored code is also null.
        /// </summary>
        public bool CheckForMatch(string theCode)
        {
            if (theCode == code)
            {
                return true;
            }
            else
                return false;
        }
    }
}
