/*
 * Holds a label size option, Label4x6 unless given, and converts it to the short size string used
 * for output. Equals, == and != compare only the option, and the hash is constant.
 */
namespace Quatalix.Galaxy
{
    public class ElsLabelSizeClass
    {
        private TalleRel.Common.ElsLabelSize m_labelSize = TalleRel.Common.ElsLabelSize.Label4x6;
        
        public ElsLabelSizeClass(TalleRel.Common.ElsLabelSize labelsize)
        {
            m_labelSize = labelsize;
        }

        public ElsLabelSizeClass()
        {
            m_labelSize = TalleRel.Common.ElsLabelSize.Label4x6;
        }

        public TalleRel.Common.ElsLabelSize LabelSize
        {
            get { return m_labelSize; }
            set { m_labelSize = value; }
        }

        /// <summary>
        /// Only five sizes are spelled out here. Label4x6 and every other value fall through to
        /// "4x6", and LabelDocTab4x8 gives "4x8" rather than a DocTab spelling.
        /// </summary>
        public string ElsLabelSizeString //dazzle labelsize
        {
            get
            {
                if (m_labelSize == TalleRel.Common.ElsLabelSize.Label4x5)
                    return "4x5";
                else if (m_labelSize == TalleRel.Common.ElsLabelSize.Label4x4point5)
                    return "4x4.5";
                else if (m_labelSize == TalleRel.Common.ElsLabelSize.LabelDocTab)
                    return "DocTab";
                else if (m_labelSize == TalleRel.Common.ElsLabelSize.LabelDocTab4x8)
                    return "4x8";
                else if (m_labelSize == TalleRel.Common.ElsLabelSize.Label6x4)
                    return "6x4";
                else
                    return "4x6";
            }
        }

        /// <summary>
        /// Display text comes from Helper.GetEnumDescription, separately from ElsLabelSizeString.
        /// </summary>
        public override string ToString()
        {
            return Helper.GetEnumDescription(m_labelSize);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            ElsLabelSizeClass objAsPart = obj as ElsLabelSizeClass;
            if ((object)objAsPart == null) return false;

            return this.LabelSize == objAsPart.LabelSize;
        }

        /// <summary>
        /// Compares by value; a null operand is equal only to another null.
        /// </summary>
        public static bool operator ==(ElsLabelSizeClass labelsize1, ElsLabelSizeClass labelsize2)
        {
            // The same instance or two nulls are equal. The object casts that follow keep the null
            // test from recursing into this operator.
            if (object.ReferenceEquals(labelsize1, labelsize2)) return true;
            if ((object)labelsize1 == null || (object)labelsize2 == null) return false;
            return labelsize1.LabelSize == labelsize2.LabelSize;
        }

        public static bool operator !=(ElsLabelSizeClass labelsize1, ElsLabelSizeClass labelsize2)
        {
            return !(labelsize1 == labelsize2);
        }

        /// <summary>
        /// A constant hash keeps instances that are equal by LabelSize hashing alike, even after
        /// the setter changes the size.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }
    }
}
