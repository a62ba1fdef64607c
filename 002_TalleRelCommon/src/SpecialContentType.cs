using System.ComponentModel;

namespace TalleRel.Common
{
    public enum SpecialContentType
    {
        /// <summary>
        /// None is 0 and the default. C# allows the trailing comma after the last member.
        /// </summary>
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
        Ashes,
        CN22,
        CN72,
        Chickens,
        Erp,
        Haz,
        IPostParcelOptionalCN,
        IPostParcelOptionalVOD,
        LiveAnimalsDayOldPoultry,
        Livestock,
        dangerous_corrosive,
        dangerous_lithiumbatteries,
        dangerous_other,
        dangerous_radioactive,
        dangerous_toxicinfectioussubstances,
        dhl_ecommerce_hazmat,
    }
}
