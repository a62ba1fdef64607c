namespace Quatalix.Galaxy
{
    /// <summary>
    /// One profile in the profile list: the name shown to the user and the safe name of its
    /// folder under Profiles.
    /// </summary>
    public class GsProfile
    {
        private string m_profilename = string.Empty;
        private string m_profilesafename = string.Empty;

        public GsProfile(string profilename, string profilesafename)
        {
            m_profilename = profilename ?? string.Empty;
            m_profilesafename = profilesafename ?? string.Empty;
        }

        public string ProfileName
        {
            get { return m_profilename; }
            set { m_profilename = value; }
        }

        public string ProfileSafeName
        {
            get { return m_profilesafename; }
            set { m_profilesafename = value; }
        }

        public override string ToString()
        {
            return m_profilename;
        }
    }
}
