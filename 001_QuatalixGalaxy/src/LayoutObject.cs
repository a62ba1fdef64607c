namespace Quatalix.Galaxy
{
    /// <summary>
    /// One DAZzle label layout: its layout code (the LABELS.TXT or MASTERL.TXT code plus the
    /// 3000 offset the callers add) and its name.
    /// </summary>
    public class LayoutObject
    {
        private int m_code;
        private string m_name = string.Empty;

        public LayoutObject(int code, string name)
        {
            m_code = code;
            m_name = name ?? string.Empty;
        }

        public int Code
        {
            get { return m_code; }
        }

        public string Name
        {
            get { return m_name; }
        }

        public override string ToString()
        {
            return m_name;
        }
    }
}
