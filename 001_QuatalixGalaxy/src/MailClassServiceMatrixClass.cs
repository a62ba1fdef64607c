using System;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// Which extra services a domestic mail class allows, given the services already chosen for
    /// the piece. The mail class is the database class code: FC First-Class, PM Priority Mail, EX
    /// Priority Mail Express, PS Parcel Post/Standard Post, BP Parcel Select, BS and BB Bound
    /// Printed Matter and Media Mail, BL Library Mail, CM Critical Mail, S2 Marketing
    /// (Standard) Mail. The chosen services are set by the callers as the user ticks them.
    /// </summary>
    public class MailClassServiceMatrixClass
    {
        private string m_dbmailclass = string.Empty;

        // Services chosen for the piece.
        public bool CertifiedMail = false;
        public bool COD = false;
        public bool DeliveryConfirmation = false;
        public bool HoldForPickup = false;
        public bool RegisteredMail = false;
        public bool ReturnReceipt = false;

        /// <summary>
        /// The rate date names the price table the class was built for; the extra services each
        /// class allows are the same in every table, so it does not change the answers below.
        /// </summary>
        public MailClassServiceMatrixClass(string dbMailClass, DateTime rateDate)
        {
            m_dbmailclass = (dbMailClass ?? string.Empty).Trim().ToUpperInvariant();
        }

        public string DbMailClass
        {
            get { return m_dbmailclass; }
        }

        private bool IsClass(params string[] codes)
        {
            return Array.IndexOf(codes, m_dbmailclass) >= 0;
        }

        /// <summary>
        /// Certified Mail goes with First-Class Mail and Priority Mail, and not together with
        /// Registered Mail.
        /// </summary>
        public bool CertifiedMail_Available
        {
            get { return IsClass("FC", "PM") && !RegisteredMail; }
        }

        /// <summary>
        /// Collect on Delivery goes with First-Class Mail, Priority Mail, Priority Mail Express
        /// and the package services, not with Parcel Select, Critical Mail or Marketing Mail.
        /// </summary>
        public bool COD_Available
        {
            get { return IsClass("FC", "PM", "EX", "PS", "BS", "BB", "BL"); }
        }

        /// <summary>
        /// Return Receipt always goes with Priority Mail Express; with the other classes that
        /// allow it, only when Certified Mail, COD or Registered Mail is chosen too. Delivery
        /// Confirmation alone does not qualify.
        /// </summary>
        public bool ReturnReceipt_Available
        {
            get
            {
                if (IsClass("EX")) return true;
                if (!IsClass("FC", "PM", "PS", "BS", "BB", "BL")) return false;
                return CertifiedMail || RegisteredMail || (COD && COD_Available);
            }
        }

        /// <summary>
        /// Open and Distribute is offered for Priority Mail and Priority Mail Express.
        /// </summary>
        public bool OpenAndDistribute_Available
        {
            get { return IsClass("PM", "EX"); }
        }
    }
}
