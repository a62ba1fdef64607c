/*
 * Delivery-time choices, each tied by a DescriptionAttribute to its text. Values follow
 * declaration order, from None at 0 to twotosevendays at 35. A default or uninitialized field of
 * this type is therefore None, whose text is empty. The text does not identify a member on its
 * own, because several members share the same text.
 */
using System.ComponentModel;
using System;

namespace TalleRel.Common
{
    /// <summary>
    /// Enum code for the delivery times
    /// </summary>
    public enum DeliveryTime
    {
        [Description("")]
        None,
        [Description("Same Day")]
        SameDay,
        /// <summary>
        /// Inserting a member anywhere above the end renumbers every member after it, so any
        /// numeric value stored elsewhere would then name a different delivery time.
        /// </summary>
        [Description("1 day")]
        OneDay,
        [Description("1-2 days")]
        OneToTwoDays,
        [Description("2 days")]
        TwoDays,
        [Description("1-3 days")]
        OneToThreeDays,
        [Description("2-3 days")]
        TwoToThreeDays,
        [Description("3 days")]
        ThreeDays,
        [Description("2-9 days")]
        TwoToNineDays,
        [Description("3-5 days")]
        ThreeToFiveDays,
        [Description("6-8 days")]
        SixToEightDays,
        [Description("6-10 days")]
        SixToTenDays,
        [Description("4-8 days")]
        FourToEightDays,
        [Description("8-14 days")]
        EightToFourteenDays,
        [Description("3-4 days")]
        ThreeToFourDays,
        [Description("Varies")]
        Varies,
        [Description("Contact Quatalix")]
        ContactQuatalix,
        [Description("Express")]
        Express,
        [Description("4-5 days")]
        Four_Five_Day,
        [Description("1-3 days guaranteed")]
        One_Three_Day_Guaranteed,
        [Description("Priority")]
        Priority,
        [Description("2-8 days")]
        Two_Eight_Day,
        /// <summary>
        /// This member (22) carries the same "1-3 days" text as OneToThreeDays (5), so looking a
        /// member up by its text cannot tell the two apart.
        /// </summary>
        [Description("1-3 days")]
        USDestiny_1_3_Days_MD,
        /// <summary>
        /// Undefined (23) and the member after it (24) carry empty text like None, so three values
        /// read as "".
        /// </summary>
        [Description("")]
        Undefined,
        [Description("")]
        Custom_Priority_Mail_Express_Intl_Days,
        [Description("1-3 business days")]
        Extended_1_3_Business_Days,
        [Description("2-5 days")]
        Extended_2_5Days,
        /// <summary>
        /// This text is in weeks, unlike Two_Eight_Day's "2-8 days"; the two are separate values,
        /// 27 and 21.
        /// </summary>
        [Description("2-8 weeks")]
        Extended_2_8_Weeks,
        [Description("3-12 business days")]
        Extended_3_12_Business_Days,
        [Description("3-7 days")]
        Extended_3_7Days,
        [Description("4-14 business days")]
        Extended_4_14_Business_Days,
        [Description("5-9 days")]
        Extended_5_9Days,
        [Description("4 days")]
        Four_Days,
        [Description("7 days")]
        Seven_Days,
        /// <summary>
        /// Parsing by name is case-sensitive unless ignoreCase is passed, so "Overnight" does not
        /// parse to this member.
        /// </summary>
        [Description("Overnight")]
        overnight,
        [Description("2-7 days")]
        twotosevendays
    };
}
