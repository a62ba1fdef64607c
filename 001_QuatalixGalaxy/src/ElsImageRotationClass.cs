/*
 * Holds a label image rotation as one of four quarter-turn steps and converts it to and from the
 * strings None, Rotate90, Rotate180 and Rotate270. The string constructor and
 * ElsLabelRotationString use the same spellings, so a value written out by one reads back through
 * the other. Add combines rotations by summing their angles modulo 360 degrees. Equals and the
 * overloaded == and != all compare only ImageRotation, and the hash is constant.
 */
using System;

namespace Quatalix.Galaxy
{
    public class ElsImageRotationClass
    {
        private TalleRel.Common.ElsImageRotation m_imageRotation = TalleRel.Common.ElsImageRotation.None;
        
        public ElsImageRotationClass(TalleRel.Common.ElsImageRotation imagerotation)
        {
            m_imageRotation = imagerotation;
        }

        public ElsImageRotationClass(string imagerotate)
        {
            // Matching is exact and case-sensitive, so "rotate90", null or any other text falls
            // through to None.
            if (imagerotate == "None")
            {
                m_imageRotation = TalleRel.Common.ElsImageRotation.None;
            }
            else if (imagerotate == "Rotate90")
            {
                m_imageRotation = TalleRel.Common.ElsImageRotation.Rotate90;
            }
            else if (imagerotate == "Rotate180")
            {
                m_imageRotation = TalleRel.Common.ElsImageRotation.Rotate180;
            }
            else if (imagerotate == "Rotate270")
            {
                m_imageRotation = TalleRel.Common.ElsImageRotation.Rotate270;
            }
            else
            {
                m_imageRotation = TalleRel.Common.ElsImageRotation.None;
            }
        }

        public ElsImageRotationClass()
        {
            m_imageRotation = TalleRel.Common.ElsImageRotation.None;
        }

        public TalleRel.Common.ElsImageRotation ImageRotation
        {
            get { return m_imageRotation; }
            set { m_imageRotation = value; }
        }

        /// <summary>
        /// An unlisted enum value is written as "None", which is also what the string constructor
        /// reads unknown text as.
        /// </summary>
        public string ElsLabelRotationString //dazzle imagerotation
        {
            get
            {
                if (m_imageRotation == TalleRel.Common.ElsImageRotation.None)
                    return "None";
                else if (m_imageRotation == TalleRel.Common.ElsImageRotation.Rotate90)
                    return "Rotate90";
                else if (m_imageRotation == TalleRel.Common.ElsImageRotation.Rotate180)
                    return "Rotate180";
                else if (m_imageRotation == TalleRel.Common.ElsImageRotation.Rotate270)
                    return "Rotate270";
                else
                    return "None";
            }
        }

        /// <summary>
        /// Treats each value as a multiple of 90 degrees and keeps the sum modulo 360. For example,
        /// from Rotate270, adding Rotate180 gives 270+180=450 and 450-360=90, so the result is
        /// Rotate90. If either the current value or valueToAdd is not one of the four handled
        /// members, no branch matches and nothing changes.
        /// </summary>
        public void Add(TalleRel.Common.ElsImageRotation valueToAdd)
        {
            //Math adds rotate90+rotate90 = rotate180 
            //rotate270+rotate270 = rotate180
            if (ImageRotation == TalleRel.Common.ElsImageRotation.None)
            {
                if (valueToAdd == TalleRel.Common.ElsImageRotation.None) ImageRotation = TalleRel.Common.ElsImageRotation.None;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate90) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate90;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate180) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate180;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate270) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate270;
            }
            else if (ImageRotation == TalleRel.Common.ElsImageRotation.Rotate90)
            {
                if (valueToAdd == TalleRel.Common.ElsImageRotation.None) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate90;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate90) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate180;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate180) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate270;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate270) ImageRotation = TalleRel.Common.ElsImageRotation.None;
            }
            else if (ImageRotation == TalleRel.Common.ElsImageRotation.Rotate180)
            {
                if (valueToAdd == TalleRel.Common.ElsImageRotation.None) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate180;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate90) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate270;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate180) ImageRotation = TalleRel.Common.ElsImageRotation.None;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate270) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate90;
            }
            else if (ImageRotation == TalleRel.Common.ElsImageRotation.Rotate270)
            {
                if (valueToAdd == TalleRel.Common.ElsImageRotation.None) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate270;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate90) ImageRotation = TalleRel.Common.ElsImageRotation.None;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate180) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate90;
                else if (valueToAdd == TalleRel.Common.ElsImageRotation.Rotate270) ImageRotation = TalleRel.Common.ElsImageRotation.Rotate180;
            }
        }

        /// <summary>
        /// The display text comes from Helper.GetEnumDescription, not from ElsLabelRotationString,
        /// so display and output strings are produced separately.
        /// </summary>
        public override string ToString()
        {
            return Helper.GetEnumDescription(m_imageRotation);
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;

            ElsImageRotationClass objAsPart = obj as ElsImageRotationClass;
            // The cast to object makes this a reference null check instead of a call into the
            // overloaded == below.
            if ((object)objAsPart == null) return false;

            return this.ImageRotation == objAsPart.ImageRotation;
        }

        /// <summary>
        /// Compares by value; a null operand is equal only to another null.
        /// </summary>
        public static bool operator ==(ElsImageRotationClass imagerotation1, ElsImageRotationClass imagerotation2)
        {
            // This catches the same instance and two nulls. The casts to object on the next line
            // keep the null checks from calling this operator again and recursing.
            if (object.ReferenceEquals(imagerotation1, imagerotation2)) return true;
            if ((object)imagerotation1 == null || (object)imagerotation2 == null) return false;
            return imagerotation1.ImageRotation == imagerotation2.ImageRotation;
        }

        public static bool operator !=(ElsImageRotationClass imagerotation1, ElsImageRotationClass imagerotation2)
        {
            return !(imagerotation1 == imagerotation2);
        }

        /// <summary>
        /// The constant lets instances that are equal by ImageRotation always hash alike, even
        /// after Add or the setter changes the value.
        /// </summary>
        public override int GetHashCode()
        {
            return 1;
        }
    }
}
