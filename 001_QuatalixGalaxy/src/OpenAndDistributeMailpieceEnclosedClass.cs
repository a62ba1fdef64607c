/*
 * Wraps one open-and-distribute mailpiece option, None unless given, and compares instances by
 * MailpieceEnclosed alone in Equals, == and !=. Its display text is whatever
 * Helper.GetEnumDescription returns for the option.
 */
namespace Quatalix.Galaxy
{
    public class OpenAndDistributeMailpieceEnclosedClass
    {
        private TalleRel.Common.OpenAndDistributeMailpieceEnclosed m_mailpieceenclosed = TalleRel.Common.OpenAndDistributeMailpieceEnclosed.None;

        public OpenAndDistributeMailpieceEnclosedClass(TalleRel.Common.OpenAndDistributeMailpieceEnclosed mailpiece)
        {
            m_mailpieceenclosed = mailpiece;
        }

        public OpenAndDistributeMailpieceEnclosedClass()
        {
            m_mailpieceenclosed = TalleRel.Common.OpenAndDistributeMailpieceEnclosed.None;
        }

        /// <summary>
        /// The hash does not depend on this value, so changing it never changes the instance's
        /// hash.
        /// </summary>
        public TalleRel.Common.OpenAndDistributeMailpieceEnclosed MailpieceEnclosed
        {
            get { return m_mailpieceenclosed; }
            set { m_mailpieceenclosed = value; }
        }

        public override string ToString()
        {
            return Helper.GetEnumDescription(m_mailpieceenclosed); 
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            OpenAndDistributeMailpieceEnclosedClass objAsPart = obj as OpenAndDistributeMailpieceEnclosedClass;
            // The object cast keeps this a plain reference test, bypassing the overloaded ==
            // defined below.
            if ((object)objAsPart == null) return false;

            return this.MailpieceEnclosed == objAsPart.MailpieceEnclosed;
        }

        /// <summary>
        /// Compares by value; a null operand is equal only to another null.
        /// </summary>
        public static bool operator ==(OpenAndDistributeMailpieceEnclosedClass mailpiece1, OpenAndDistributeMailpieceEnclosedClass mailpiece2)
        {
            // Handles the same instance and two nulls; the object casts after it stop the null
            // checks from calling this operator recursively.
            if (object.ReferenceEquals(mailpiece1, mailpiece2)) return true;
            if ((object)mailpiece1 == null || (object)mailpiece2 == null) return false;
            // Reached only when both operands are distinct, non-null instances.
            return mailpiece1.MailpieceEnclosed == mailpiece2.MailpieceEnclosed;
        }

        public static bool operator !=(OpenAndDistributeMailpieceEnclosedClass mailpiece1, OpenAndDistributeMailpieceEnclosedClass mailpiece2)
        {
            return !(mailpiece1 == mailpiece2);
        }

        /// <summary>
        /// Constant, so instances equal by MailpieceEnclosed always hash alike.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }
    }
}
