/*
 * Special handling kinds for a package's contents, numbered from None at 0 to Livestock at 15,
 * followed by aliases for HazMat. None's text is empty. From Ashes on, no member carries a
 * DescriptionAttribute.
 */
using System.ComponentModel;

namespace TalleRel.Common
{
    public enum SpecialContentType
    {
        [Description("")]
        None,
        [Description("Fragile")]
        Fragile,
        [Description("Perishable")]
        Perishable,
        [Description("Live Animal Transportation")]
        LiveAnimals,
        [Description("Live Animal Transportation - Day Old Poulty")]
        LiveAnimalsDayOldPoulty,
        [Description("Hazardous Material Transportation")]
        HazMat,
        [Description("Cremated Remains")]
        CrematedRemains,
        /// <summary>
        /// Ashes (7) is a separate value from CrematedRemains (6).
        /// </summary>
        Ashes,
        /// <summary>
        /// CN22 here is 8 and is unrelated to CustomsFormTypeOption.CN22.
        /// </summary>
        CN22,
        CN72,
        Chickens,
        Erp,
        IPostParcelOptionalCN,
        IPostParcelOptionalVOD,
        /// <summary>
        /// LiveAnimalsDayOldPoultry (14) is a separate value from LiveAnimalsDayOldPoulty (4).
        /// </summary>
        LiveAnimalsDayOldPoultry,
        Livestock,
        // The special contents dialogs' dangerous goods and DHL hazardous materials are the
        // label request's hazardous materials.
        Haz = HazMat,
        /// <summary>
        /// All seven aliases equal HazMat (5). Once a value is stored, which specific
        /// dangerous-goods kind was named cannot be recovered.
        /// </summary>
        dangerous_corrosive = HazMat,
        dangerous_lithiumbatteries = HazMat,
        dangerous_other = HazMat,
        dangerous_radioactive = HazMat,
        dangerous_toxicinfectioussubstances = HazMat,
        /// <summary>
        /// A member appended after this alias would be numbered 6 and would equal CrematedRemains.
        /// </summary>
        dhl_ecommerce_hazmat = HazMat,
    }
}
