/*
 * Wraps one ReadyStatus value, QuatalixDiscount by default. It gives the value display text from
 * Helper.GetEnumDescription and value equality on Status through Equals, == and !=.
 */
namespace Quatalix.Galaxy
{
    public class ReadyStatusClass
    {
        private TalleRel.Common.ReadyStatus m_readystatus = TalleRel.Common.ReadyStatus.QuatalixDiscount;
        /// <summary>
        /// Any ReadyStatus value is stored as given; the parameterless constructor falls back to
        /// QuatalixDiscount.
        /// </summary>
        public ReadyStatusClass(TalleRel.Common.ReadyStatus rs)
        {
            m_readystatus = rs;
        }

        public ReadyStatusClass()
        {
            m_readystatus = TalleRel.Common.ReadyStatus.QuatalixDiscount;
        }

        public TalleRel.Common.ReadyStatus Status
        {
            get { return m_readystatus; }
            set { m_readystatus = value; }
        }

        public override string ToString()
        {
            return Helper.GetEnumDescription(m_readystatus);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            ReadyStatusClass objAsPart = obj as ReadyStatusClass;
            // The object cast keeps this null test on references, bypassing the overloaded ==
            // declared below.
            if ((object)objAsPart == null) return false;
            
            return this.Status == objAsPart.Status;
        }

        /// <summary>
        /// Compares by Status; two nulls are equal and null never equals an instance.
        /// </summary>
        public static bool operator==(ReadyStatusClass rs1, ReadyStatusClass rs2)
        {
            // ReferenceEquals is the static method inherited from object. It handles the same
            // instance and two nulls before the casts below, which stop the null test from calling
            // this operator again.
            if (ReferenceEquals(rs1, rs2)) return true;
            if ((object)rs1 == null || (object)rs2 == null) return false;
            return rs1.Status == rs2.Status;
        }

        public static bool operator !=(ReadyStatusClass rs1, ReadyStatusClass rs2)
        {
            return !(rs1 == rs2);
        }

        /// <summary>
        /// Constant, so instances equal by Status hash alike whatever Status holds.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }

    }
}
