/*
 * Wraps one open-and-distribute mail class option, None unless another is given. Its display text
 * comes from Helper.GetEnumDescription, and Equals, == and != give it value equality on
 * MailClassEnclosed.
 */
namespace Quatalix.Galaxy
{
    public class OpenAndDistributeMailClassEnclosedClass
    {
        private TalleRel.Common.OpenAndDistributeMailClassEnclosed m_mailclassenclosed = TalleRel.Common.OpenAndDistributeMailClassEnclosed.None;

        public OpenAndDistributeMailClassEnclosedClass(TalleRel.Common.OpenAndDistributeMailClassEnclosed mailclass)
        {
            m_mailclassenclosed = mailclass;
        }

        public OpenAndDistributeMailClassEnclosedClass()
        {
            m_mailclassenclosed = TalleRel.Common.OpenAndDistributeMailClassEnclosed.None;
        }

        /// <summary>
        /// The value can change after construction; because the hash is constant, an instance's
        /// hash stays the same when this setter is used.
        /// </summary>
        public TalleRel.Common.OpenAndDistributeMailClassEnclosed MailClassEnclosed
        {
            get { return m_mailclassenclosed; }
            set { m_mailclassenclosed = value; }
        }

        public override string ToString()
        {
            return Helper.GetEnumDescription(m_mailclassenclosed);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            OpenAndDistributeMailClassEnclosedClass objAsPart = obj as OpenAndDistributeMailClassEnclosedClass;
            // Casting to object keeps this a reference null check rather than a call to the
            // overloaded ==.
            if ((object)objAsPart == null) return false;

            return this.MailClassEnclosed == objAsPart.MailClassEnclosed;
        }

        /// <summary>
        /// Compares MailClassEnclosed of both operands; a null operand equals only another null.
        /// </summary>
        public static bool operator ==(OpenAndDistributeMailClassEnclosedClass mailclass1, OpenAndDistributeMailClassEnclosedClass mailclass2)
        {
            // Both casts to object below are needed so the null checks compare references instead
            // of re-entering this operator.
            if (object.ReferenceEquals(mailclass1, mailclass2)) return true;
            if ((object)mailclass1 == null || (object)mailclass2 == null) return false;
            return mailclass1.MailClassEnclosed == mailclass2.MailClassEnclosed;
        }

        public static bool operator !=(OpenAndDistributeMailClassEnclosedClass mailclass1, OpenAndDistributeMailClassEnclosedClass mailclass2)
        {
            return !(mailclass1 == mailclass2);
        }

        /// <summary>
        /// Returns the same value for every instance, so two instances equal by MailClassEnclosed
        /// always share a hash.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }
    }
}
