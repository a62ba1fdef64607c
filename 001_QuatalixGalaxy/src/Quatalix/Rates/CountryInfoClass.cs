using System;
using System.Runtime.InteropServices;

namespace Quatalix.Rates
{
    /// <summary>
    /// One country's services and limits, copied out of the rate engine with Marshal.PtrToStructure
    /// from the pointer that RateDll.GetCountryInfoForCountryName returns. The fields are laid out
    /// in the engine's order: the flags as 4-byte BOOLs, then the insurance maximums in dollars and
    /// the length and length-plus-girth limits in inches as Int32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CountryInfoClass
    {
        public bool FCMIAvailable;
        public bool PMIAvailable;
        public bool EMIAvailable;
        public bool GXGAvailable;
        public bool EGSAvailable;
        public bool EGSSSAvailable;
        public bool GPEAvailable;
        public bool GPEFlatsAvailable;
        public bool GPSSEAvailable;
        public bool GPSSEFlatsAvailable;
        public bool GPPAvailable;
        public bool GPSSPAvailable;

        public bool PMIInsurance;
        public bool EMIInsuranceAvailable;
        public bool EGSInsuranceAvailable;
        public bool EGSSSInsuranceAvailable;
        public bool GPEInsurance;
        public bool GPSSEInsurance;
        public bool GPPInsurance;
        public bool GPSSPInsurance;
        public bool EGSDDPSupported;
        public bool EGSDDUSupported;

        public Int32 PMIInsuranceMaxValue;
        public Int32 EMIInsuranceMaxValue;
        public Int32 EGSInsuranceMaxValue;
        public Int32 EGSSSInsuranceMaxValue;
        public Int32 GPEInsuranceMaxValue;
        public Int32 GPSSEInsuranceMaxValue;
        public Int32 GPPInsuranceMaxValue;
        public Int32 GPSSPInsuranceMaxValue;
        public Int32 GXGMaxDeclaredValue;

        public Int32 EGSMaxLength;
        public Int32 EGSMaxLPlusGirth;
        public Int32 EGSSSMaxLength;
        public Int32 EGSSSMaxLPlusGirth;
        public Int32 GPEMaxLength;
        public Int32 GPEMaxLengthPlusGirth;
        public Int32 GPSSEMaxLength;
        public Int32 GPSSEMaxLengthPlusGirth;
        public Int32 GPPMaxLength;
        public Int32 GPPMaxLengthPlusGirth;
        public Int32 GPSSPMaxLength;
        public Int32 GPSSPMaxLengthPlusGirth;
    }
}
