using System;
using System.Reflection;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    /// <summary>
    /// One postage account: the credentials and return address kept in the profile, and what the
    /// account information service says about the account (type, features, contracts). The
    /// outbound and the return-label accounts are both kept as one of these.
    /// Text fields start empty, never null, because callers read their Length directly.
    /// </summary>
    public class PostageAccount
    {
        // Credentials (ELS account and pass phrase, or user e-mail and password).
        public string AccountNumber = string.Empty;
        public string Password = string.Empty;
        public bool UserEmailPasswordLogin = false;
        public string UserLoginEmail = string.Empty;
        public string UserLoginPassword = string.Empty;
        public string Token = string.Empty;
        public string WebPassword = string.Empty;
        public string CostCenter = string.Empty;

        // CPMS credentials (CNSBP modes).
        public string CpmsUserName = string.Empty;
        public string CpmsPassword = string.Empty;
        public string CpmsCRID = string.Empty;
        public string CpmsMID = string.Empty;
        public string CpmsPermit = string.Empty;
        public string CpmsReturnsPermit = string.Empty;

        // Sender (return) address.
        public string FromName = string.Empty;
        public string FromCompany = string.Empty;
        public string FromAddress1 = string.Empty;
        public string FromAddress2 = string.Empty;
        public string FromAddress3 = string.Empty;
        public string FromAddress4 = string.Empty;
        public string FromCity = string.Empty;
        public string FromState = string.Empty;
        public string FromZipCode = string.Empty;
        public string FromZipPlus4 = string.Empty;
        public string FromPhone = string.Empty;
        public string FromEmail = string.Empty;
        public string MailingZipCode = string.Empty;

        /// <summary>
        /// The postmark date being rated. The contract that covers this date gives the discount
        /// levels below.
        /// </summary>
        public DateTime PostmarkDate = DateTime.Today;

        // What the account information service reported.
        public Quatalix.Galaxy.AccountInformationService.AccountAndContractInformationResult AccountAndContractInformation = null;
        public string AccountType = string.Empty;
        public decimal PostageBalance = 0;
        public int MeterType = 0;
        public bool RateShop = false;
        public int InsuranceChartID = 0;
        public bool QuatalixInsuranceAgreement = false;
        public bool DisableQuatalixInsurance = false;
        public bool ResellerRetailAccount = false;
        public Reseller ResellerXMLInfo = null;
        public bool AllowStealthForCOD = false;
        public bool CanUseStandardPost = false;
        public bool CanDoCOD = false;
        public bool DestinationConfirm = false;
        public bool DisableParcelSelect = false;
        public bool AcctIsConsolidator = false;
        public Quatalix.Galaxy.AccountInformationService.Consolidator DomesticConsolidatorInfo = null;
        public Quatalix.Galaxy.AccountInformationService.Consolidator InternationalConsolidatorInfo = null;
        public bool ScanBasedReturnLabels = false;
        public int ScanBasedPaymentAverageWeightOz = 0;
        public bool CanUseSBPCommercialConstruct = false;
        public string BlockedPMICountries = string.Empty;
        public string BlockedEMICountries = string.Empty;
        public string BlockedFCMICountries = string.Empty;
        public string BlockedInsuranceCountries = string.Empty;
        public UspsFeaturesClass UspsFeatures = new UspsFeaturesClass();
        public CanadaPostFeaturesClass CanadaPostFeatures = new CanadaPostFeaturesClass();
        public FranceAscendiaFeaturesClass FranceAscendiaFeatures = new FranceAscendiaFeaturesClass();

        // EMS account migration.
        public bool EMS_AccountMigrated = false;
        public bool EMS_InvitationToMigrate = false;
        public string EMS_MigrationType = string.Empty;
        public string EMS_MigrationPlanId = string.Empty;

        /// <summary>
        /// Service codes of the international consolidator's presort services that travel in
        /// containers (and so need container labels).
        /// </summary>
        private static readonly string[] ContainerPresortServiceCodes = { "ISAL", "IPA", "COMMERCIALEPACKET" };

        public PostageAccount()
        {
        }

        /// <summary>
        /// Makes this account a copy of the given one, field by field. Reference fields (features,
        /// consolidator, account information) are shared with the source, not cloned.
        /// </summary>
        public void Copy(PostageAccount account)
        {
            if (account == null) return;
            foreach (FieldInfo field in typeof(PostageAccount).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                field.SetValue(this, field.GetValue(account));
            }
        }

        #region Discount levels
        /// <summary>
        /// The discount level for one kind of contract discount: Custom when a contract of this
        /// account covers the postmark date and holds that discount, otherwise Commercial Base,
        /// the level every account gets.
        /// </summary>
        private int GetContractDiscountLevel(Func<Quatalix.Galaxy.AccountInformationService.ContractDetails, object> discount)
        {
            if (AccountAndContractInformation != null && AccountAndContractInformation.ContractDetailsList != null)
            {
                foreach (Quatalix.Galaxy.AccountInformationService.ContractDetails contract in AccountAndContractInformation.ContractDetailsList)
                {
                    if (contract == null) continue;
                    DateTime start, end;
                    try
                    {
                        start = Convert.ToDateTime(contract.StartDate);
                        end = Convert.ToDateTime(contract.EndDate);
                    }
                    catch
                    {
                        continue;
                    }
                    if (PostmarkDate.Date >= start.Date && PostmarkDate.Date <= end.Date && discount(contract) != null)
                    {
                        return (int)DiscountLevel.Custom;
                    }
                }
            }
            return (int)DiscountLevel.CommercialBase;
        }

        public int GetFCPDiscountRateLevel() { return GetContractDiscountLevel(c => c.FirstClass); }
        public int GetFCPISDiscountRateLevel() { return GetContractDiscountLevel(c => c.FCPISDiscount); }
        public int GetMPFDiscountRateLevel() { return GetContractDiscountLevel(c => c.MetroPost); }
        public int GetMPPDiscountRateLevel() { return GetContractDiscountLevel(c => c.MetroPost); }
        public int GetParcelSelectDiscountRateLevel() { return GetContractDiscountLevel(c => c.ParcelSelect); }
        public int GetPMFlatsDiscountRateLevel() { return GetContractDiscountLevel(c => c.PriorityMail); }
        public int GetPMParcelDiscountRateLevel() { return GetContractDiscountLevel(c => c.PriorityMail); }
        public int GetPMRegionalRateBoxesDiscountRateLevel() { return GetContractDiscountLevel(c => c.PriorityMail); }
        public int GetPMODDiscountRateLevel() { return GetContractDiscountLevel(c => c.PriorityMail); }
        public int GetEMFlatsDiscountRateLevel() { return GetContractDiscountLevel(c => c.ExpressMail); }
        public int GetEMParcelDiscountRateLevel() { return GetContractDiscountLevel(c => c.ExpressMail); }
        public int GetEMODDiscountRateLevel() { return GetContractDiscountLevel(c => c.ExpressMail); }
        public int GetPMEODDiscountRateLevel() { return GetContractDiscountLevel(c => c.ExpressMail); }
        public int GetPMIDiscountRateLevel() { return GetContractDiscountLevel(c => c.PMIDiscount); }
        public int GetPMIRegionalRateBoxesDiscountRateLevel() { return GetContractDiscountLevel(c => c.PMIRegionalRateBoxDiscount); }
        public int GetEMIDiscountRateLevel() { return GetContractDiscountLevel(c => c.EMIDiscount); }
        public int GetGXGDiscountLevel() { return GetContractDiscountLevel(c => c.GXGDiscount); }
        public int GetEGSDiscountRateLevel() { return GetContractDiscountLevel(c => c.EGSDiscount); }
        public int GetEGSSSDiscountRateLevel() { return GetContractDiscountLevel(c => c.EGSmartSaverServiceDiscount); }
        public int GetGPEDiscountRateLevel() { return GetContractDiscountLevel(c => c.GPEDiscount); }
        public int GetGPSSEDiscountRateLevel() { return GetContractDiscountLevel(c => c.GPSmartSaverEconomyDiscount); }
        public int GetGPPDiscountRateLevel() { return GetContractDiscountLevel(c => c.GPPDiscount); }
        public int GetGPSSPDiscountRateLevel() { return GetContractDiscountLevel(c => c.GPSmartSaverPriorityDiscount); }

        /// <summary>
        /// Priority Mail cubic pricing is a Commercial Plus price, so it needs at least that level
        /// on Priority Mail parcels.
        /// </summary>
        public bool GetPMCubicPricing()
        {
            return GetPMParcelDiscountRateLevel() >= (int)DiscountLevel.CommercialPlus;
        }

        /// <summary>
        /// The Priority Mail Flat Rate Padded Envelope is sold at commercial prices, so it is
        /// offered unless the account is held to retail prices (a cap of 0).
        /// </summary>
        public bool GetPMFlatRatePaddedEnvelope()
        {
            return GetPMFlatsDiscountRateLevel() >= (int)DiscountLevel.CommercialBase && Form1.MaxDiscountLevel != 0;
        }
        #endregion

        #region Included insurance
        /// <summary>
        /// Insurance included in the price, in dollars: Priority Mail includes $50 for pieces
        /// mailed from July 27, 2014; Priority Mail Express includes $100 from July 28, 2013.
        /// First-Class Package Service includes none.
        /// </summary>
        private decimal GetIncludedPriorityInsurance()
        {
            return PostmarkDate.Date >= new DateTime(2014, 7, 27) ? 50M : 0M;
        }

        private decimal GetIncludedExpressInsurance()
        {
            return PostmarkDate.Date >= new DateTime(2013, 7, 28) ? 100M : 0M;
        }

        public decimal GetFreeInsuranceFCPS() { return 0M; }
        public decimal GetFreeInsurancePMFlats() { return GetIncludedPriorityInsurance(); }
        public decimal GetFreeInsurancePMRRBs() { return GetIncludedPriorityInsurance(); }
        public decimal GetFreeInsurancePMParcels() { return GetIncludedPriorityInsurance(); }
        public decimal GetFreeInsurancePMEFlats() { return GetIncludedExpressInsurance(); }
        public decimal GetFreeInsurancePMEParcels() { return GetIncludedExpressInsurance(); }
        #endregion

        #region Container presort
        /// <summary>
        /// True when the account's international consolidator offers at least one containerized
        /// presort service (ISAL, IPA or Commercial ePacket).
        /// </summary>
        public bool CanDoContainerPresort
        {
            get
            {
                foreach (string code in ContainerPresortServiceCodes)
                {
                    if (HasInternationalConsolidatorService(code)) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// True when the service is one of the containerized presort services and the account's
        /// international consolidator offers it, so its labels wait for a container label.
        /// </summary>
        public bool IsContainerPresort(MailService service)
        {
            string code = GetContainerPresortServiceCode(service);
            return code.Length > 0 && HasInternationalConsolidatorService(code);
        }

        /// <summary>
        /// A container presort piece is paid on use when the account pays by scan.
        /// </summary>
        public bool IsInternationalPresortPayOnUse(MailService service)
        {
            return IsContainerPresort(service) && ScanBasedReturnLabels;
        }

        private static string GetContainerPresortServiceCode(MailService service)
        {
            if (service == MailService.ISAL) return "ISAL";
            if (service == MailService.IPA) return "IPA";
            if (service == MailService.SEAL) return "COMMERCIALEPACKET";
            return string.Empty;
        }

        private bool HasInternationalConsolidatorService(string serviceCode)
        {
            if (InternationalConsolidatorInfo == null || InternationalConsolidatorInfo.ConsolidatorServices == null)
                return false;
            foreach (ConsolidatorService svc in InternationalConsolidatorInfo.ConsolidatorServices)
            {
                if (svc != null && svc.ServiceCode == serviceCode) return true;
            }
            return false;
        }
        #endregion
    }
}
