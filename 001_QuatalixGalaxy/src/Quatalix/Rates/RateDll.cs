/*
 * Publishes the integer codes a caller uses to talk to the native Ratedll.dll (rate tables, mail
 * classes, service option bit flags, shapes, error codes), a set of effective-date fields, and
 * P/Invoke declarations for that library and for the kernel32 loader functions. Callers pass these
 * constants into the extern functions. Results come back as Int32 or Boolean return values,
 * through ref parameters, and through StringBuilder buffers the native side fills. The class holds
 * no logic of its own, so every check and conversion happens either in the native code or in the
 * calling code.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Quatalix.Rates
{
    public static class RateDll
    {
        #region "Rate Table Constants"
        /// <summary>
        /// Rate table identifiers run consecutively from 4 to 25 in declaration order, so the
        /// newest table has the largest number. Values 0 to 3 are not defined here. The insurance
        /// tables below start at 201, well clear of this range.
        /// </summary>
        public const Int32 JAN2006_RATES = 4;
        public const Int32 MAY2007_RATES = 5;
        public const Int32 MAR2008_RATES = 6;
        public const Int32 MAY2008_RATES = 7;
        public const Int32 JAN2009_RATES = 8;
        public const Int32 MAY2009_RATES = 9;
        public const Int32 JAN2010_RATES = 10;
        public const Int32 JAN2011_RATES = 11;
        public const Int32 APR2011_RATES = 12;
        public const Int32 JAN2012_RATES = 13;
        public const Int32 JAN2013_RATES = 14;
        public const Int32 JUL2013_RATES = 15;
        public const Int32 JAN2014_RATES = 16;
        public const Int32 SEP2014_RATES = 17;
        public const Int32 MAY2015_RATES = 18;
        public const Int32 JAN2016_RATES = 19;
        public const Int32 APR2016_RATES = 20;
        public const Int32 AUG2016_RATES = 21;
        public const Int32 JAN2017_RATES = 22;
        public const Int32 JAN2018_RATES = 23;
        public const Int32 JAN2019_RATES = 24;
        public const Int32 JUN2019_RATES = 25;

        // The following insurance fee tables form extra rate tables 
        // to support the calculation of supplemental insurance fees. 
        public const Int32 JAN2010_QUATALIX_INSURANCE = 201;
        public const Int32 JAN2012_QUATALIX_INSURANCE = 202;

        /// <summary>
        /// These values share numbers with other groups: 10 is also JAN2010_RATES and
        /// POSTAGE_CLASS_LABEL101. Which parameter receives a value decides its meaning, so a code
        /// must never be read by its number alone.
        /// </summary>
        public const Int32 QUATALIX_STANDARD = 10;
        public const Int32 QUATALIX_PREMIUM = 20;
        public const Int32 QUATALIX_PRO = 30;
        #endregion

        
        #region "Service Constants"
        /// <summary>
        /// These rate-level values are not consecutive (0, 1, 2, then 16), so they cannot be
        /// range-checked as a contiguous sequence. The value 16 also equals POSTAGE_CLASS_BRC in
        /// the next group.
        /// </summary>
        public const Int32 POSTAGE_RATES_RETAIL = 0;
        public const Int32 POSTAGE_RATES_COMMERCIAL_BASE = 1;
        public const Int32 POSTAGE_RATES_COMMERCIAL_PLUS = 2;
        public const Int32 POSTAGE_RATES_AFSERVICES_2010 = 16;

        /// <summary>
        /// Mail class codes are scattered rather than grouped: POSTAGE_CLASS_EXPRESS is 3 while
        /// POSTAGE_CLASS_CRITICAL is 44, and international codes run from 28 to 56 mixed with
        /// domestic ones. Test against the named constants instead of assuming numeric ranges.
        /// </summary>
        public const Int32 POSTAGE_CLASS_NONE = 0;
        public const Int32 POSTAGE_CLASS_FIRSTCLASS = 1;
        public const Int32 POSTAGE_CLASS_PRIORITY = 2;
        public const Int32 POSTAGE_CLASS_CRITICAL = 44;
        public const Int32 POSTAGE_CLASS_CRITICAL_SIG = 46;
        public const Int32 POSTAGE_CLASS_STANDARDPOST = 45;
        public const Int32 POSTAGE_CLASS_EXPRESS = 3; // Previously Priority Rush
        public const Int32 POSTAGE_CLASS_PARCELSELECT = 43;
        public const Int32 POSTAGE_CLASS_FIRSTPERMIT = 7;
        public const Int32 POSTAGE_CLASS_BULKPERMIT = 8;
        public const Int32 POSTAGE_CLASS_NPPERMIT = 9;
        public const Int32 POSTAGE_CLASS_LABEL101 = 10;
        public const Int32 POSTAGE_CLASS_BRM = 14;
        public const Int32 POSTAGE_CLASS_BRL = 15;
        public const Int32 POSTAGE_CLASS_BRC = 16;
        public const Int32 POSTAGE_CLASS_IBRM = 17;
        public const Int32 POSTAGE_CLASS_REQUIRED = 18;
        public const Int32 POSTAGE_CLASS_PRSRTSTD = 21;
        public const Int32 POSTAGE_CLASS_PRSRTFIRST = 22;
        public const Int32 POSTAGE_CLASS_BOUND = 23;
        public const Int32 POSTAGE_CLASS_MEDIA = 24;
        public const Int32 POSTAGE_CLASS_METROPOST = 48;
        public const Int32 POSTAGE_CLASS_LIBRARY = 25;
        public const Int32 POSTAGE_CLASS_INTL_GEM = 28;
        public const Int32 POSTAGE_CLASS_INTL_GXG = 29;
        public const Int32 POSTAGE_CLASS_INTL_GPM = 30; // Global Priority Mail
        public const Int32 POSTAGE_CLASS_INTL_MB = 35;
        public const Int32 POSTAGE_CLASS_INTL_MBAG = 36;
        public const Int32 POSTAGE_CLASS_INTL_FIRST = 42;
        public const Int32 POSTAGE_CLASS_INTL_EGS = 50;
        public const Int32 POSTAGE_CLASS_INTL_GPE = 51;
        public const Int32 POSTAGE_CLASS_INTL_GPP = 52;
        public const Int32 POSTAGE_CLASS_INTL_EGSSS = 53; // Economy Global Shipping in Subclass Staging
        public const Int32 POSTAGE_CLASS_INTL_GPSSE = 54; // Global Priority Mail Express in Subclass Staging
        public const Int32 POSTAGE_CLASS_INTL_GPSSP = 55;  // Global Priority Mail in Subclass Staging
        public const Int32 POSTAGE_CLASS_INTL_IPA = 38;
        public const Int32 POSTAGE_CLASS_INTL_ISAL = 39;
        public const Int32 POSTAGE_CLASS_INTL_EPKT = 49;
        public const Int32 POSTAGE_CLASS_INTL_CONS = 47;
        public const Int32 POSTAGE_CLASS_INTL_FIRST_CONS = 56;
        #endregion

        #region "Service Options"
        /// <summary>
        /// These are single-bit flags meant to be OR-ed into one mask, for example OS_INSURED |
        /// OS_CERTIFIED = 0x0006 and OS_REGISTERED | OS_RRECEIPT = 0x0081. The native option
        /// functions take UInt32, so a combined mask needs a cast before the call. Bit 0x1000 and
        /// bits 0x2000000 through 0x8000000 are not assigned here.
        /// </summary>
        public const Int32 OS_REGISTERED = 0x0001;
        public const Int32 OS_INSURED = 0x0002;
        public const Int32 OS_CERTIFIED = 0x0004;
        public const Int32 OS_RESTRICTED = 0x0008;
        public const Int32 OS_MERCHRETURN = 0x0010;
        public const Int32 OS_BULKRETURN = 0x0020;
        public const Int32 OS_CERTIFICATE = 0x0040;
        public const Int32 OS_RRECEIPT = 0x0080;
        public const Int32 OS_MERCHRRECEIPT = 0x0100;
        public const Int32 OS_DELCONFIRM = 0x0200;
        public const Int32 OS_EMINSURED = 0x0400;
        public const Int32 OS_COD = 0x0800;
        public const Int32 OS_SIGCONFIRM = 0x2000;
        public const Int32 OS_ERRECEIPT = 0x4000;
        public const Int32 OS_EMPREMIUM = 0x8000;
        public const Int32 OS_OPEN_AND_DIST = 0x10000;
        public const Int32 OS_ADULT_REQUIRED = 0x20000;
        public const Int32 OS_ADULT_SIG_RESTRICTED = 0x40000;
        public const Int32 OS_HOLD_FOR_PICKUP = 0x80000;
        public const Int32 OS_EM_1030DELIVERY = 0x100000;
        public const Int32 OS_LIVEANIMALSURCHARGE = 0x200000;
        public const Int32 OS_COD_MONEYORDER = 0x400000;
        public const Int32 OS_FRAGILESURCHARGE = 0x800000;
        public const Int32 OS_INTL_NONDOC_SURCHARGE = 0x1000000;
        /// <summary>
        /// The three Sunday/holiday/Saturday premium flags occupy the top bits of Int32. 0x40000000
        /// is the highest positive single bit, and the next one, 0x80000000, would not fit a
        /// positive Int32.
        /// </summary>
        public const Int32 OS_EMPREMIUM_SATURDAY = 0x10000000;
        public const Int32 OS_EMPREMIUM_SUNDAY = 0x20000000;
        public const Int32 OS_EMPREMIUM_HOLIDAY = 0x40000000;
        /// <summary>
        /// OS_QUATALIX_TRACKING has the same bit, 0x1000000, as OS_INTL_NONDOC_SURCHARGE. A mask
        /// test for either one also matches the other, so the active mail class must decide which
        /// meaning applies.
        /// </summary>
        public const Int32 OS_QUATALIX_TRACKING = 0x1000000;
        #endregion

        #region "Shape Constants"
        /// <summary>
        /// Shape codes run 1 to 19, then jump to 21 and 22, so 20 is not defined. The tray and sack
        /// shapes further down start at 101, which keeps them apart from these codes.
        /// </summary>
        public const Int32 SHAPE_LETTER = 1;
        public const Int32 SHAPE_FLAT = 2;
        public const Int32 SHAPE_RECT_PARCEL = 3;
        public const Int32 SHAPE_IREG_PARCEL = 4;
        public const Int32 SHAPE_FLAT_ENVELOPE = 5;
        public const Int32 SHAPE_FLAT_BOX = 6;
        public const Int32 SHAPE_POSTCARD = 7;
        public const Int32 SHAPE_LARGE_FLAT_BOX = 8;
        public const Int32 SHAPE_SMALL_FLAT_BOX = 9;
        public const Int32 SHAPE_FLAT_PADDED_ENVELOPE = 10;
        public const Int32 SHAPE_FLAT_LEGAL_ENVELOPE = 11;
        public const Int32 SHAPE_REGIONAL_BOX_A = 12;
        public const Int32 SHAPE_REGIONAL_BOX_B = 13;
        public const Int32 SHAPE_GIFT_CARD_FLAT_ENVELOPE = 14;
        public const Int32 SHAPE_WINDOW_FLAT_ENVELOPE = 15;
        public const Int32 SHAPE_SMALL_FLAT_ENVELOPE = 16;
        public const Int32 SHAPE_CARDBOARD_SMALL_FLAT_ENVELOPE = 17;
        public const Int32 SHAPE_DVD_FLAT_BOX = 18;
        public const Int32 SHAPE_LARGE_VIDEO_FLAT_BOX = 19;
        public const Int32 SHAPE_REGIONAL_BOX_C = 21;
        public const Int32 SHAPE_SOFT_PACK = 22;

        //BPM Shapes
        public const Int32 SHAPE_PMOD_HALF_TRAY = 101;
        public const Int32 SHAPE_PMOD_FULL_TRAY = 102;
        public const Int32 SHAPE_PMOD_EMM_TRAY = 103;
        public const Int32 SHAPE_PMOD_FLAT_TUB = 104;
        public const Int32 SHAPE_PMOD_SACK = 105;	
        #endregion

        #region "Error Constants"
        /// <summary>
        /// Zero means success and each failure is a distinct negative value. Comparing against
        /// NO_ERRORS, or testing for a value below zero, separates the two outcomes.
        /// </summary>
        public const Int32 NO_ERRORS = 0;
        public const Int32 COUNTRY_NOT_FOUND = -1;
        public const Int32 COUNTRY_NO_SERVICE = -2;
        public const Int32 EXCEEDS_SERVICE_WEIGHT = -3;
        public const Int32 INVALID_ZONE = -4;
        public const Int32 ZONE_DATA_UNAVAIL = -5;
        public const Int32 RATES_NOTINITIALIZED = -6;
        public const Int32 INVALID_SERVICECLASS = -7;
        public const Int32 NO_VALID_COUNTRY_FILE = -8;
        public const Int32 COUNTRY_LIST_ERROR = -9;
        public const Int32 INVALID_SERVICE = -10;
        public const Int32 INVALID_DISCOUNTLEVEL = -11;

        /// <summary>
        /// Codes -13 to -17 cover reading, downloading, saving, registering and hash checking. The
        /// value -12 is not defined in this class.
        /// </summary>
        public const Int32 FAIL_READ = -13;
        public const Int32 FAIL_DOWNLOAD = -14;
        public const Int32 FAIL_SAVE_FILE = -15;
        public const Int32 FAIL_REGISTER = -16;
        public const Int32 WRONG_HASH = -17;

        #endregion

        #region "Rate Date Variables"
        //Postage Rate Effective Date Information

        public static DateTime PostageRateJan2010 = new DateTime(2010, 1, 3);
        /// <summary>
        /// These static fields are not readonly, so any code can reassign them for the whole
        /// process. Each holds a date with midnight time and DateTimeKind.Unspecified, so comparing
        /// them with local or UTC times is not adjusted for time zone.
        /// </summary>
        public static DateTime PostageRateJan2011 = new DateTime(2011, 1, 2);
        public static DateTime PostageRateApril2011 = new DateTime(2011, 4, 17);
        public static DateTime PostageRateJan2012 = new DateTime(2012, 1, 22);
        public static DateTime PostageRateJan2013 = new DateTime(2013, 1, 27);
        public static DateTime PostageRateJan2014 = new DateTime(2014, 1, 26);
        public static DateTime PostageRateSept2014 = new DateTime(2014, 9, 7);
        public static DateTime PostageRateMay2015 = new DateTime(2015, 5, 31);
        public static DateTime PostageRateJan2016 = new DateTime(2016, 1, 17);
        public static DateTime PostageRateJan2017 = new DateTime(2017, 1, 22);
        public static DateTime PostageRateJan2018 = new DateTime(2018, 1, 21);
        public static DateTime PostageRateJan2019 = new DateTime(2019, 1, 27);
        public static DateTime PostageRateJune2019 = new DateTime(2019, 6, 23);
        public static DateTime PostageRateJan2020 = new DateTime(2020, 1, 26);

        #endregion

        #region "Ratedll.dll Methods"
        private static IntPtr RatedllPointer;

        /// <summary>
        /// LoadLibrary returns IntPtr.Zero when the module cannot be loaded. The string is
        /// marshalled with the default ANSI charset, which the runtime maps to LoadLibraryA. These
        /// imports omit SetLastError, so Marshal.GetLastWin32Error does not reliably report why a
        /// call failed.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(String dllToLoad);
        /// <summary>
        /// GetProcAddress returns IntPtr.Zero when the module handle does not export the requested
        /// name. The name is marshalled as ANSI, which is the only form this export accepts.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr GetProcAddress(IntPtr hModule, String procedureName);
        /// <summary>
        /// FreeLibrary releases a handle obtained from LoadLibrary. Any function pointer taken from
        /// that module with GetProcAddress must not be called after the module is freed.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Every Ratedll.dll import is bound by module name. The runtime locates the DLL through
        /// the normal search order on the first call and throws DllNotFoundException or
        /// EntryPointNotFoundException if the DLL or the entry point is missing. Native state
        /// inside the DLL persists across calls for the life of the process.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int InitializeRE2015();

        /// <summary>
        /// PostmarkDate is a plain String, so the call copies it in as an ANSI string and the
        /// native side cannot write back into it.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int SetRateVersion2015(String PostmarkDate);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void ResetAllRateTablesToDefaults();

        /// <summary>
        /// version and iRateTable are passed by reference and can change across the call. Each
        /// StringBuilder must be created with enough capacity first, because the marshaller hands
        /// native code a buffer sized from Capacity and copies its contents back afterwards.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetRateVersion(ref Int32 version, ref Int32 iRateTable, StringBuilder EffectiveDate, StringBuilder ExpireDate);

        /// <summary>
        /// Takes the same arguments as GetDomesticRate2015 plus a trailing firstClassRetailRateShop
        /// flag. Without MarshalAs, every bool parameter here, including the ref ones, is
        /// marshalled as a 4-byte Win32 BOOL. Weight, Oversize, Machinable, Balloon, Postage,
        /// rateClassification and Cubic are passed by reference, so their values can change across
        /// the call.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetDomesticRate2016(Int32 MailClass, Int32 ShapeType, Int32 Zone, bool IntraBMC, ref Int32 Weight, Int32 Height, Int32 Width, Int32 Length, ref bool Oversize, ref bool Machinable, ref bool Balloon, ref Int32 Postage, StringBuilder StealthText, StringBuilder State, bool bEMHolidayOrSundayDelivery, ref Int32 rateClassification, ref bool Cubic, bool bDDU, bool bRateShop, Int32 meterType, StringBuilder postmarkDate, bool firstClassRetailRateShop);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetDomesticRate2015(Int32 MailClass, Int32 ShapeType, Int32 Zone, bool IntraBMC, ref Int32 Weight, Int32 Height, Int32 Width, Int32 Length, ref bool Oversize, ref bool Machinable, ref bool Balloon, ref Int32 Postage, StringBuilder StealthText, StringBuilder State, bool bEMHolidayOrSundayDelivery, ref Int32 rateClassification, ref bool Cubic, bool bDDU, bool bRateShop, Int32 meterType, StringBuilder postmarkDate);

        /// <summary>
        /// CountryName, intlPostalCode, zipcode and postmarkDate carry input text as StringBuilder
        /// buffers. Weight, Machinable, rateClassification and Postage are ref parameters whose
        /// values can change across the call.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern int GetIntlRate2018(StringBuilder CountryName, Int32 MailClass, Int32 ShapeType, ref Int32 Weight, Int32 Height, Int32 Width, Int32 Length, ref bool Machinable, ref Int32 rateClassification, ref Int32 Postage, StringBuilder StealthText, Int32 domesticZone, StringBuilder intlPostalCode, StringBuilder zipcode, StringBuilder postmarkDate, bool documentsOnly);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetMaxUSPSInsurance2017(Int32 iPostageClass, StringBuilder apCountryName, Int32 classification, StringBuilder postmarkDate, StringBuilder printDate, Int32 shapeType, bool documentsOnly);

        /// <summary>
        /// MarshalAs I1 tells the marshaller to read a one-byte bool. Without it, the marshaller
        /// would read a 4-byte BOOL and could treat stray upper bytes as true. optionalService is
        /// UInt32, so an Int32 OS_ flag needs a cast before it is passed.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean GetOptionalServiceAvailability2017(UInt32 optionalService, Int32 iPostageClass, Int32 iShapeType, StringBuilder apCountryName, StringBuilder postmarkDate, StringBuilder printDate);

        /// <summary>
        /// dwOptionalServices is passed by reference, so the native side can rewrite the flag set
        /// the caller supplied. lAmountInMils is also by reference and carries a value back.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetOptionalServiceFee2015(ref UInt32 dwOptionalServices, Int32 iPostageClass, Int32 lDeclaredValue, StringBuilder apCountryName, ref Int32 lAmountInMils, Int32 rateClassification, Int32 freeInsuranceThreshold, Int32 zone, Int32 weightmilOz, StringBuilder postmarkDate);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetOptionalServiceRate(UInt32 OptionalService, Int32 PostageClass, Int32 DeclaredValue, StringBuilder CountryName);

        /// <summary>
        /// Extends GetOptionalServiceRate with classification, free-insurance threshold, zone,
        /// weight and postmark inputs. It returns its result directly instead of through a ref
        /// parameter.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetOptionalServiceRate2015(UInt32 dwOptionalService, Int32 iPostageClass, Int32 lDeclaredValue, StringBuilder CountryName, Int32 rateClassification, Int32 freeInsuranceThreshold, Int32 zone, Int32 weightmilOz, StringBuilder postmarkDate);

        /// <summary>
        /// Tracking and APO are marshalled as 4-byte BOOL values. CountryName and postmarkDate are
        /// StringBuilder inputs.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetQuatalixInsuranceFee2018(Int32 MailClass, Int32 DeclaredValue, Int32 accountLevel, bool Tracking, bool APO, StringBuilder CountryName, StringBuilder postmarkDate, Int32 chartID);

        [DllImport("Ratedll.dll",CallingConvention=CallingConvention.StdCall)]
        public static extern Int32 GetMaxQuatalixInsurance2018(Int32 accountLevel, Int32 chartID, StringBuilder postmarkDate);

        /// <summary>
        /// An Int32[] is blittable, so the marshaller pins it and passes a pointer, and native
        /// writes land directly in the managed array. num is passed by reference, so its value can
        /// change across the call.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetRateWeights2019(Int32 MailClass, Int32 ShapeType, bool machinable, StringBuilder country, Int32[] Weights, ref Int32 num, Int32 rateClassification, StringBuilder postmarkDate, bool documentsOnly);

        /// <summary>
        /// All three StringBuilder arguments are buffers the native side can write into, so each
        /// needs enough capacity before the call.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetCountryList(StringBuilder CountryName, StringBuilder CountryCode, StringBuilder CountryZIPCode);

        /// <summary>
        /// This call and the next three Register* calls return void, so they give the caller no
        /// status to check.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void RegisterBannedCountryEMI(StringBuilder CountryList);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void RegisterBannedCountryPMI(StringBuilder CountryList);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void RegisterBannedCountryFCMI(StringBuilder CountryList);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern void RegisterBannedCountryQuatalixInsurance(StringBuilder CountryList);

        /// <summary>
        /// The result is read as a one-byte bool because of MarshalAs I1. The path and both date
        /// strings are passed as StringBuilder buffers.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean RegisterRateFileAtPath2015(StringBuilder filePath, StringBuilder startDate, StringBuilder endDate);

        /// <summary>
        /// An array of structs is marshalled In-only by default. Changes the native side makes to
        /// RateDllRateFile elements are visible afterwards only if that struct is blittable and the
        /// array is pinned rather than copied.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 DownloadRateFiles(RateDllRateFile[] RateFiles, Int32 NumOfRateFiles, StringBuilder Path);

        /// <summary>
        /// Unlike DownloadRateFiles, this call passes no element count alongside the
        /// RateDllRateFile array.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 DownloadRateFilesEcho(RateDllRateFile[] RateFiles, StringBuilder URL, StringBuilder Hash, StringBuilder FileName);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 DownloadIntlZoneChartFile(StringBuilder path, StringBuilder Server);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean RegisterRateFileAtPath(StringBuilder Path);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean LoadCountryFileAtPath(StringBuilder filePath);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean LoadEGSCountryFileAtPath(StringBuilder filePath);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean LoadCountryAliasFileAtPath(StringBuilder filePath);

        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern Boolean LoadIntlZoneFileAtPath(StringBuilder filePath);

        /// <summary>
        /// The IntPtr is returned as a raw pointer. The marshaller neither copies nor frees the
        /// data it points to, so reading it needs Marshal.PtrToStructure or similar, and a zero
        /// pointer must be checked first.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        public static extern IntPtr GetCountryInfoForCountryName(StringBuilder apCountryName);

        /// <summary>
        /// apCountryName is the lookup input. The other three StringBuilder arguments are buffers
        /// the native side can fill, so they need capacity before the call.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 GetCountryInfo(StringBuilder apCountryName, StringBuilder apCountryCode, StringBuilder apCountryRateName, StringBuilder apCountryZIPCode);

        /// <summary>
        /// Takes a file path and two ZIP strings as StringBuilder inputs, and returns an Int32.
        /// </summary>
        [DllImport("Ratedll.dll", CallingConvention = CallingConvention.StdCall)]
        public static extern Int32 ValidMetroPostZIPs(StringBuilder filePath, StringBuilder zipTo, StringBuilder zipFrom);
        #endregion
    }
}
