using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Net;
using System.IO;
using System.Xml;
using System.Drawing.Imaging;
using SLK.Utilities;
using TalleRel.AddressBook;
using TalleRel.Common;

namespace Quatalix.Galaxy
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Account whose balance UpdateBalanceText appends to the status text when the profile
        /// prints a reply label and this account's number differs from OutboundAccount's.
        /// </summary>
        public static PostageAccount ReturnLabelAccount;
        /// <summary>
        /// Sent as ClientVersion in every rate download failure report.
        /// </summary>
        public static Version AppVersion;
        /// <summary>
        /// Started by GetExpressMailCommitmentInfo so the commitment request runs off the UI
        /// thread. Its IsBusy flag keeps a second request from starting while one is still running.
        /// </summary>
        private BackgroundWorker ExpressMailCommitmentInfoWorker;
        /// <summary>
        /// Its date, formatted MM/dd/yyyy, is sent as the Date element of the commitment request.
        /// </summary>
        private DateTimePicker PostmarkDatePicker;
        /// <summary>
        /// Copy of OutboundAccount.PostageBalance, refreshed each time UpdateBalanceText gets as
        /// far as showing the balance.
        /// </summary>
        public static decimal elsPostageBalance;
        /// <summary>
        /// Gets the wait cursor when a commitment request is started.
        /// </summary>
        private LinkLabel ExpressMailCommitmentLBL;
        /// <summary>
        /// Stopped while a price file error dialog is open and restarted after the dialog closes,
        /// so it does not tick behind the modal dialog.
        /// </summary>
        private System.Windows.Forms.Timer CheckUspsPriceTimer;
        /// <summary>
        /// Status label that UpdateBalanceText fills with account balances or clears, depending on
        /// AppMode.
        /// </summary>
        private ToolStripStatusLabel MainStatusLBL2;
        private DataGridViewTextBoxColumn Description;

        /// <summary>
        /// Download and register price files.
        /// </summary>
        private void DownloadAndRegisterPriceFiles()
        {
            // Nothing happens unless the outbound account already has contract information loaded.
            // Every list below is read from OutboundAccount.AccountAndContractInformation.
            if (OutboundAccount.AccountAndContractInformation != null)
            {
                // The folder is created on first use. GetDimensionalPricingData uses the same
                // folder, so both methods see each other's downloaded files.
                string pricefiledir = Path.Combine(AppDataDirectory, "Price Files");
                if (!Directory.Exists(pricefiledir)) Directory.CreateDirectory(pricefiledir);

                // Make sure pricefiledir is not set as a system directory.
                DirectoryInfo pricefiledirinfo = new DirectoryInfo(pricefiledir);
                // Clears only the System flag and leaves the folder's other attributes as they
                // were. Assigning Attributes writes the change to disk.
                pricefiledirinfo.Attributes &= ~FileAttributes.System;
                // Holds every file to fetch and register: contract files first, then surcharge
                // files, then dimensional files. They are processed in that order.
                List<Quatalix.Rates.RateDllRateFile> ratefilelist = new List<Quatalix.Rates.RateDllRateFile>();
                // Holds the entries to report: a placeholder for the file currently being fetched,
                // plus every file whose registration returned false.
                List<Quatalix.Rates.RateDllRateFile> failedratefilelist = new List<Quatalix.Rates.RateDllRateFile>();

                // Contracts are optional. Without a list this loop is skipped, and only surcharge
                // and dimensional files are gathered.
                if (OutboundAccount.AccountAndContractInformation.ContractDetailsList != null)
                {
                    // A RateDllRateFile is created per contract. It carries that contract's date
                    // window and rate shop flag into every block checked below.
                    foreach (Quatalix.Galaxy.AccountInformationService.ContractDetails contractdetail in OutboundAccount.AccountAndContractInformation.ContractDetailsList)
                    {
                        Quatalix.Rates.RateDllRateFile ratefile = new Quatalix.Rates.RateDllRateFile();

                        // Convert datetime format.
                        DateTime convertstartdate = Convert.ToDateTime(contractdetail.StartDate);
                        // If a date cannot be converted, the exception is raised here, before the
                        // try block further down, so this method does not catch it.
                        DateTime convertenddate = Convert.ToDateTime(contractdetail.EndDate);

                        // Dates are rewritten in MM/dd/yyyy form, which is the form passed to
                        // RegisterRateFileAtPath2015.
                        ratefile.StartDate = convertstartdate.ToString("MM/dd/yyyy");
                        ratefile.EndDate = convertenddate.ToString("MM/dd/yyyy");
                        // The rate shop flag is copied from the contract and is the same for every
                        // file this contract adds.
                        ratefile.bRateShop = contractdetail.RateShop;

                        // Grab all discount files, if any.
                        if (contractdetail.GPEDiscount != null && contractdetail.GPEDiscount.RateFile != null)
                        {
                            // Every discount and mail class block below follows one pattern. When
                            // the block and its RateFile are both present, the file name, hash,
                            // URL and description are copied onto ratefile, and ratefile is added
                            // to the list.
                            ratefile.FileName = contractdetail.GPEDiscount.RateFile.FileName;
                            // The hash is stored without a leading "0x": "0x9F3C" becomes "9F3C",
                            // and a hash without the prefix is kept as it is. A null Hash would
                            // throw here, outside the try block.
                            ratefile.Hash = contractdetail.GPEDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.GPEDiscount.RateFile.Hash.Substring(2) : contractdetail.GPEDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.GPEDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.GPEDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.GPPDiscount != null && contractdetail.GPPDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.GPPDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.GPPDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.GPPDiscount.RateFile.Hash.Substring(2) : contractdetail.GPPDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.GPPDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.GPPDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.EGSDiscount != null && contractdetail.EGSDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.EGSDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.EGSDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.EGSDiscount.RateFile.Hash.Substring(2) : contractdetail.EGSDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.EGSDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.EGSDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.GPSmartSaverEconomyDiscount != null && contractdetail.GPSmartSaverEconomyDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.GPSmartSaverEconomyDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.GPSmartSaverEconomyDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.GPSmartSaverEconomyDiscount.RateFile.Hash.Substring(2) : contractdetail.GPSmartSaverEconomyDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.GPSmartSaverEconomyDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.GPSmartSaverEconomyDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.GPSmartSaverPriorityDiscount != null && contractdetail.GPSmartSaverPriorityDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.GPSmartSaverPriorityDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.GPSmartSaverPriorityDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.GPSmartSaverPriorityDiscount.RateFile.Hash.Substring(2) : contractdetail.GPSmartSaverPriorityDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.GPSmartSaverPriorityDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.GPSmartSaverPriorityDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.EGSmartSaverServiceDiscount != null && contractdetail.EGSmartSaverServiceDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.EGSmartSaverServiceDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.EGSmartSaverServiceDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.EGSmartSaverServiceDiscount.RateFile.Hash.Substring(2) : contractdetail.EGSmartSaverServiceDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.EGSmartSaverServiceDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.EGSmartSaverServiceDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.EMIDiscount != null && contractdetail.EMIDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.EMIDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.EMIDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.EMIDiscount.RateFile.Hash.Substring(2) : contractdetail.EMIDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.EMIDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.EMIDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        // Mail class blocks such as ExpressMail, FirstClass and PriorityMail are
                        // checked exactly like the discount blocks above.
                        if (contractdetail.ExpressMail != null && contractdetail.ExpressMail.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.ExpressMail.RateFile.FileName;
                            ratefile.Hash = contractdetail.ExpressMail.RateFile.Hash.StartsWith("0x") ? contractdetail.ExpressMail.RateFile.Hash.Substring(2) : contractdetail.ExpressMail.RateFile.Hash;
                            ratefile.URL = contractdetail.ExpressMail.RateFile.URL;
                            ratefile.Desc = contractdetail.ExpressMail.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.FCPISDiscount != null && contractdetail.FCPISDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.FCPISDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.FCPISDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.FCPISDiscount.RateFile.Hash.Substring(2) : contractdetail.FCPISDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.FCPISDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.FCPISDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.FirstClass != null && contractdetail.FirstClass.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.FirstClass.RateFile.FileName;
                            ratefile.Hash = contractdetail.FirstClass.RateFile.Hash.StartsWith("0x") ? contractdetail.FirstClass.RateFile.Hash.Substring(2) : contractdetail.FirstClass.RateFile.Hash;
                            ratefile.URL = contractdetail.FirstClass.RateFile.URL;
                            ratefile.Desc = contractdetail.FirstClass.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.GXGDiscount != null && contractdetail.GXGDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.GXGDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.GXGDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.GXGDiscount.RateFile.Hash.Substring(2) : contractdetail.GXGDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.GXGDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.GXGDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.MetroPost != null && contractdetail.MetroPost.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.MetroPost.RateFile.FileName;
                            ratefile.Hash = contractdetail.MetroPost.RateFile.Hash.StartsWith("0x") ? contractdetail.MetroPost.RateFile.Hash.Substring(2) : contractdetail.MetroPost.RateFile.Hash;
                            ratefile.URL = contractdetail.MetroPost.RateFile.URL;
                            ratefile.Desc = contractdetail.MetroPost.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.PMIDiscount != null && contractdetail.PMIDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.PMIDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.PMIDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.PMIDiscount.RateFile.Hash.Substring(2) : contractdetail.PMIDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.PMIDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.PMIDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.PMIRegionalRateBoxDiscount != null && contractdetail.PMIRegionalRateBoxDiscount.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.PMIRegionalRateBoxDiscount.RateFile.FileName;
                            ratefile.Hash = contractdetail.PMIRegionalRateBoxDiscount.RateFile.Hash.StartsWith("0x") ? contractdetail.PMIRegionalRateBoxDiscount.RateFile.Hash.Substring(2) : contractdetail.PMIRegionalRateBoxDiscount.RateFile.Hash;
                            ratefile.URL = contractdetail.PMIRegionalRateBoxDiscount.RateFile.URL;
                            ratefile.Desc = contractdetail.PMIRegionalRateBoxDiscount.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.PriorityMail != null && contractdetail.PriorityMail.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.PriorityMail.RateFile.FileName;
                            ratefile.Hash = contractdetail.PriorityMail.RateFile.Hash.StartsWith("0x") ? contractdetail.PriorityMail.RateFile.Hash.Substring(2) : contractdetail.PriorityMail.RateFile.Hash;
                            ratefile.URL = contractdetail.PriorityMail.RateFile.URL;
                            ratefile.Desc = contractdetail.PriorityMail.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.MediaMail != null && contractdetail.MediaMail.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.MediaMail.RateFile.FileName;
                            ratefile.Hash = contractdetail.MediaMail.RateFile.Hash.StartsWith("0x") ? contractdetail.MediaMail.RateFile.Hash.Substring(2) : contractdetail.MediaMail.RateFile.Hash;
                            ratefile.URL = contractdetail.MediaMail.RateFile.URL;
                            ratefile.Desc = contractdetail.MediaMail.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.LibraryMail != null && contractdetail.LibraryMail.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.LibraryMail.RateFile.FileName;
                            ratefile.Hash = contractdetail.LibraryMail.RateFile.Hash.StartsWith("0x") ? contractdetail.LibraryMail.RateFile.Hash.Substring(2) : contractdetail.LibraryMail.RateFile.Hash;
                            ratefile.URL = contractdetail.LibraryMail.RateFile.URL;
                            ratefile.Desc = contractdetail.LibraryMail.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.StandardPost != null && contractdetail.StandardPost.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.StandardPost.RateFile.FileName;
                            ratefile.Hash = contractdetail.StandardPost.RateFile.Hash.StartsWith("0x") ? contractdetail.StandardPost.RateFile.Hash.Substring(2) : contractdetail.StandardPost.RateFile.Hash;
                            ratefile.URL = contractdetail.StandardPost.RateFile.URL;
                            ratefile.Desc = contractdetail.StandardPost.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.BoundPrintedMatter != null && contractdetail.BoundPrintedMatter.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.BoundPrintedMatter.RateFile.FileName;
                            ratefile.Hash = contractdetail.BoundPrintedMatter.RateFile.Hash.StartsWith("0x") ? contractdetail.BoundPrintedMatter.RateFile.Hash.Substring(2) : contractdetail.BoundPrintedMatter.RateFile.Hash;
                            ratefile.URL = contractdetail.BoundPrintedMatter.RateFile.URL;
                            ratefile.Desc = contractdetail.BoundPrintedMatter.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        if (contractdetail.ParcelSelect != null && contractdetail.ParcelSelect.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.ParcelSelect.RateFile.FileName;
                            ratefile.Hash = contractdetail.ParcelSelect.RateFile.Hash.StartsWith("0x") ? contractdetail.ParcelSelect.RateFile.Hash.Substring(2) : contractdetail.ParcelSelect.RateFile.Hash;
                            ratefile.URL = contractdetail.ParcelSelect.RateFile.URL;
                            ratefile.Desc = contractdetail.ParcelSelect.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                        // ExtraServices is the last block checked for each contract before moving
                        // to the next one.
                        if (contractdetail.ExtraServices != null && contractdetail.ExtraServices.RateFile != null)
                        {
                            ratefile.FileName = contractdetail.ExtraServices.RateFile.FileName;
                            ratefile.Hash = contractdetail.ExtraServices.RateFile.Hash.StartsWith("0x") ? contractdetail.ExtraServices.RateFile.Hash.Substring(2) : contractdetail.ExtraServices.RateFile.Hash;
                            ratefile.URL = contractdetail.ExtraServices.RateFile.URL;
                            ratefile.Desc = contractdetail.ExtraServices.RateFile.Description;
                            ratefilelist.Add(ratefile);
                        }
                    }
                }

                // Surcharge data files.
                if (OutboundAccount.AccountAndContractInformation.SurchargeDataList != null)
                {
                    // Each surcharge entry's SurchargeFileData must be present. Its fields are
                    // read without a null check.
                    foreach (Quatalix.Galaxy.AccountInformationService.SurchargeData surchargedata in OutboundAccount.AccountAndContractInformation.SurchargeDataList)
                    {
                        Quatalix.Rates.RateDllRateFile ratefile = new Quatalix.Rates.RateDllRateFile();
                        // Surcharge files get a fixed date window built from these two constant
                        // DateTime values, not dates from the service. They are formatted the same
                        // way as contract dates.
                        DateTime startdt = new DateTime(2000, 1, 1);
                        DateTime enddt = new DateTime(2050, 1, 1);
                        ratefile.StartDate = startdt.ToString("MM/dd/yyyy");
                        ratefile.EndDate = enddt.ToString("MM/dd/yyyy");
                        ratefile.FileName = surchargedata.SurchargeFileData.FileName;
                        ratefile.Hash = surchargedata.SurchargeFileData.Hash.StartsWith("0x") ? surchargedata.SurchargeFileData.Hash.Substring(2) : surchargedata.SurchargeFileData.Hash;
                        ratefile.URL = surchargedata.SurchargeFileData.URL;
                        ratefile.Desc = surchargedata.SurchargeFileData.Description;
                        ratefilelist.Add(ratefile);
                    }
                }

                // Download dimensional data files.
                if (OutboundAccount.AccountAndContractInformation.DimensionConfiguratorDataList != null)
                {
                    // Dimensional files use the configurator's StartDate and EndDate strings
                    // unchanged, without the MM/dd/yyyy conversion that contract dates get.
                    foreach (Quatalix.Galaxy.AccountInformationService.DimensionConfiguratorData dimconfiguratordata in OutboundAccount.AccountAndContractInformation.DimensionConfiguratorDataList)
                    {
                        Quatalix.Rates.RateDllRateFile ratefile = new Quatalix.Rates.RateDllRateFile();
                        ratefile.StartDate = dimconfiguratordata.StartDate;
                        ratefile.EndDate = dimconfiguratordata.EndDate;
                        // Each mail class entry of a configurator copies its DimFileData onto
                        // ratefile and adds ratefile to the list.
                        foreach (Quatalix.Galaxy.AccountInformationService.MailClassData mailclassdata in dimconfiguratordata.MailClassDataList)
                        {
                            ratefile.FileName = mailclassdata.DimFileData.FileName;
                            ratefile.Hash = mailclassdata.DimFileData.Hash.StartsWith("0x") ? mailclassdata.DimFileData.Hash.Substring(2) : mailclassdata.DimFileData.Hash;
                            ratefile.URL = mailclassdata.DimFileData.URL;
                            ratefile.Desc = mailclassdata.DimFileData.Description;
                            ratefilelist.Add(ratefile);
                        }
                    }
                }
                // Any exception from the path check, a download or a registration ends the loop at
                // once. Files later in the list are then neither downloaded nor registered, and
                // the catch below reports whatever failedratefilelist holds at that point.
                try
                {
                        // Set once any registration returns false. It decides whether a report is
                        // sent after the loop.
                        bool lastFailedOrNot = false;
                        // Gains one line per failed registration, for example "Failed to register
                        // abc.dat" followed by a newline.
                        string failReason = string.Empty;

                        // Added for multi pricing
                        foreach (Quatalix.Rates.RateDllRateFile ratefile in ratefilelist)
                        {
                            bool regSucc = false;
                            // A copy of the entry, without its file name or hash, is made for the
                            // failure list before the download step.
                            Quatalix.Rates.RateDllRateFile rf = new Quatalix.Rates.RateDllRateFile();
                            rf.StartDate = ratefile.StartDate;
                            rf.EndDate = ratefile.EndDate;
                            rf.Desc = ratefile.Desc;
                            rf.URL = ratefile.URL;
                            // The placeholder text becomes the failure reason if the download
                            // throws. In that case this copy is still in failedratefilelist when
                            // the catch reports it.
                            rf.LocalFile = "Failed to download";
                            failedratefilelist.Add(rf);
                            // Throws if the file name would resolve to a location outside the
                            // price file folder, which sends control to the catch below.
                            string ratepath = GetPriceFilePath(pricefiledir, ratefile.FileName);
                            // A file already on disk is not downloaded again and is registered as
                            // it is.
                            if (!File.Exists(ratepath))
                            {
                                // IsWin7 chooses between the framework WebClient path and the
                                // Rebex client path. Both write the same kind of file.
                                if (IsWin7())
                                {
                                    DownloadPriceFile(ratefile.URL, ratepath);
                                }
                                else
                                {
                                    DownloadPriceFileXP(ratefile.URL, ratepath);
                                }
                            }
                            // Reaching this line means the download step did not throw, so the
                            // placeholder is taken back out of the failure list.
                            failedratefilelist.Remove(rf);
                            // Registers the local file for the entry's start and end dates. The
                            // three arguments are passed as StringBuilder instances.
                            regSucc = Quatalix.Rates.RateDll.RegisterRateFileAtPath2015(new StringBuilder(ratepath), new StringBuilder(ratefile.StartDate), new StringBuilder(ratefile.EndDate));

                            // A failed registration is recorded and the loop moves on to the next
                            // file. The original entry goes into the failure list, and its
                            // LocalFile decides the reason reported later.
                            if (regSucc == false)
                            {
                                lastFailedOrNot = true;
                                failedratefilelist.Add(ratefile);
                                // The accumulated text is kept in failReason.
                                failReason += "Failed to register " + ratefile.FileName + Environment.NewLine;
                            }
                        }

                        // The report is sent once, after every file has been tried. Any exception
                        // it raises is swallowed, so registration results stand regardless.
                        if (lastFailedOrNot == true)
                        {
                            try
                            {
                                ReportRateDownloadFailure(failedratefilelist);
                            }
                            catch
                            {
                            }
                        }

                }
                catch (Exception ex)
                {
                    // Shows a fixed summary with the exception message as its detail, owned by
                    // this form so it stays in front of it.
                    DetailMessageBox errormessageBox = new DetailMessageBox("An error occurred while installing the postage rate files.", ex.Message, Form1.AppTitle);
                    errormessageBox.Owner = this;
                    CheckUspsPriceTimer.Stop();
                    errormessageBox.ShowDialog();
                    // The timer resumes only after the user closes the dialog.
                    CheckUspsPriceTimer.Start();
                    try
                    {
                        // After the dialog, the collected failures are reported, including the
                        // placeholder for the file that was in progress when the error occurred.
                        // Reporting errors are discarded.
                        ReportRateDownloadFailure(failedratefilelist);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Get current dimensional ratefiles and register them.
        /// </summary>
        /// <param name="account"></param>
        /// <param name="ratedate"></param>
        private void GetDimensionalPricingData(PostageAccount account, DateTime ratedate)
        {
            // This path gathers only dimensional files, refreshed for the given rate date.
            List<Quatalix.Rates.RateDllRateFile> ratefilelist = new List<Quatalix.Rates.RateDllRateFile>();

            // Same folder creation and attribute handling as in DownloadAndRegisterPriceFiles.
            string pricefiledir = Path.Combine(AppDataDirectory, "Price Files");
            if (!Directory.Exists(pricefiledir)) Directory.CreateDirectory(pricefiledir);

            // Make sure pricefiledir is not set as a system directory.
            DirectoryInfo pricefiledirinfo = new DirectoryInfo(pricefiledir);
            pricefiledirinfo.Attributes &= ~FileAttributes.System;

            // Account information is fetched for the rate date first. The file list is then read
            // from OutboundAccount.AccountAndContractInformation, so that property must be
            // non-null once this call returns.
            GetAccountInfo(ref account, ratedate);

            // Download dimensional data files.
            if (OutboundAccount.AccountAndContractInformation.DimensionConfiguratorDataList != null)
            {
                foreach (Quatalix.Galaxy.AccountInformationService.DimensionConfiguratorData dimconfiguratordata in OutboundAccount.AccountAndContractInformation.DimensionConfiguratorDataList)
                {
                    Quatalix.Rates.RateDllRateFile ratefile = new Quatalix.Rates.RateDllRateFile();
                    ratefile.StartDate = dimconfiguratordata.StartDate;
                    ratefile.EndDate = dimconfiguratordata.EndDate;
                    foreach (Quatalix.Galaxy.AccountInformationService.MailClassData mailclassdata in dimconfiguratordata.MailClassDataList)
                    {
                        ratefile.FileName = mailclassdata.DimFileData.FileName;
                        ratefile.Hash = mailclassdata.DimFileData.Hash.StartsWith("0x") ? mailclassdata.DimFileData.Hash.Substring(2) : mailclassdata.DimFileData.Hash;
                        ratefile.URL = mailclassdata.DimFileData.URL;
                        ratefile.Desc = mailclassdata.DimFileData.Description;
                        ratefilelist.Add(ratefile);
                    }
                }

                // Here no failure list is kept and nothing is reported. An exception ends the
                // loop, and the only feedback is the dialog.
                try
                {
                    foreach (Quatalix.Rates.RateDllRateFile ratefile in ratefilelist)
                    {
                        string ratepath = GetPriceFilePath(pricefiledir, ratefile.FileName);
                        // As in DownloadAndRegisterPriceFiles, existing files are reused and only
                        // missing ones are fetched.
                        if (!File.Exists(ratepath))
                        {
                            if (IsWin7())
                            {
                                DownloadPriceFile(ratefile.URL, ratepath);
                            }
                            else
                            {
                                DownloadPriceFileXP(ratefile.URL, ratepath);
                            }
                        }
                        // Each file is registered with its configurator's date strings as given by
                        // the service.
                        Quatalix.Rates.RateDll.RegisterRateFileAtPath2015(new StringBuilder(ratepath), new StringBuilder(ratefile.StartDate), new StringBuilder(ratefile.EndDate));
                    }
                }
                catch (Exception ex)
                {
                    // The message names dimensional files so this failure can be told apart from
                    // the full price file installation.
                    DetailMessageBox errormessageBox = new DetailMessageBox("An error occurred while installing the dimensional postage rate files.", ex.Message, Form1.AppTitle);
                    errormessageBox.Owner = this;
                    CheckUspsPriceTimer.Stop();
                    errormessageBox.ShowDialog();
                    CheckUspsPriceTimer.Start();
                }
            }
        }

        /// <summary>
        /// Combine a price file name with the price file folder, ensuring the result stays inside that folder.
        /// </summary>
        private static string GetPriceFilePath(string pricefiledir, string filename)
        {
            // Path.Combine returns filename itself when it is rooted, so an absolute name is also
            // caught by the check below.
            string ratepath = Path.Combine(pricefiledir, filename);
            // GetFullPath resolves relative parts and ".." segments, so both paths are compared in
            // their final form.
            string basedir = Path.GetFullPath(pricefiledir);
            // The trailing separator keeps a sibling folder with a longer name, such as "Price
            // Files2", from passing the prefix test.
            if (!basedir.EndsWith(Path.DirectorySeparatorChar.ToString())) basedir += Path.DirectorySeparatorChar;
            string fullpath = Path.GetFullPath(ratepath);
            // For example, "..\rates.dat" resolves to the price folder's parent, fails this test
            // and throws, while "rates.dat" resolves inside the folder and passes. The comparison
            // ignores case.
            if (!fullpath.StartsWith(basedir, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Invalid price file name: " + filename);
            }
            // The combined path is returned as built, not the resolved form; only the resolved
            // form was checked.
            return ratepath;
        }

        /// <summary>
        /// Sends one log call per failed file to the account information service, tagged with the
        /// account number, client version and a client name.
        /// </summary>
        private void ReportRateDownloadFailure(List<Quatalix.Rates.RateDllRateFile> failedratefiles)
        {
            // A title containing "Jalvavia" is sent as "Quatalix Professional", and the CNSBP and
            // CNSBPCAT modes as "CNS BPro". Otherwise the title is sent unchanged. The title check
            // comes first, so it wins when both would apply.
            string clienttype = Form1.AppTitle;
            if (clienttype.IndexOf("Jalvavia") >= 0) clienttype = "Quatalix Professional";
            else if (Form1.AppMode == "CNSBP" || Form1.AppMode == "CNSBPCAT") clienttype = "CNS BPro";

            Quatalix.Galaxy.AccountInformationService.AccountInformationService accountinfosvc = new Quatalix.Galaxy.AccountInformationService.AccountInformationService();
            accountinfosvc.Url = ServiceUrls.AccountInformationUrl;
            // Each call may take up to 3,600,000 ms, which is one hour.
            accountinfosvc.Timeout = 3600000;
            // The service client is given OutboundAccount as its account, the same account whose
            // number goes into the request.
            accountinfosvc.QuatalixAccount = OutboundAccount;

            // One request object is reused; its Fail fields are overwritten for each file before
            // each call.
            Quatalix.Galaxy.AccountInformationService.RateDownloadFailureRequest request = new Quatalix.Galaxy.AccountInformationService.RateDownloadFailureRequest();
            Quatalix.Galaxy.AccountInformationService.RateDownloadFailureResponse response = new Quatalix.Galaxy.AccountInformationService.RateDownloadFailureResponse();
            // Account number, client version and client name are set once and are the same in
            // every call.
            request.AccountNumber = OutboundAccount.AccountNumber;
            request.ClientVersion = AppVersion.ToString();
            request.Client = clienttype;
            foreach (Quatalix.Rates.RateDllRateFile failedratefile in failedratefiles)
            {
                request.FailStartDate = failedratefile.StartDate;
                request.FailEndDate = failedratefile.EndDate;
                request.FailMailClass = failedratefile.Desc;
                request.FailURL = failedratefile.URL;
                // Entries that failed during download carry "Failed to download" in LocalFile. An
                // entry with null or empty LocalFile is reported as "Fail to register".
                if (failedratefile.LocalFile != null && failedratefile.LocalFile.Length > 0) request.FailureReason = failedratefile.LocalFile;
                else request.FailureReason = "Fail to register";
                // Calls are made one after another. An exception stops the remaining calls and
                // propagates to the caller, which discards it.
                accountinfosvc.AccountInformationLog(request);
            }
        }

        /// <summary>
        /// Downloads the international zone chart, saves it as "International Zone Chart.dat" under
        /// AppDataDirectory and loads it into RateDll.
        /// </summary>
        private void DownloadInternationalZoneChartFile()
        {
            string zonechartfilepath = Path.Combine(AppDataDirectory, "International Zone Chart.dat");
            // Stays empty if no download replaces it, which leaves the existing file untouched
            // below.
            string zonechartfilecontents = string.Empty;
            if (IsWin7())
            {
                using (WebClient zonechartwc = new WebClient())
                {
                    // A proxy is set only when the profile defines one.
                    if (ActiveProfile.HttpProxy.Length > 0) zonechartwc.Proxy = GetProxy();
                    // The request URL carries the value of GetLastIntlZoneChartFileVersion as its
                    // input parameter.
                    zonechartfilecontents = zonechartwc.DownloadString(new Uri(ServiceUrls.GetIntlZoneTableUrl + "?input=" + GetLastIntlZoneChartFileVersion()));
                }
            }
            else
            {
                using (Rebex.Net.WebClient zonechartwc = new Rebex.Net.WebClient())
                {
                    // The Rebex client checks server certificates through
                    // Rebex_ValidatingCertificate.
                    zonechartwc.ValidatingCertificate += new EventHandler<Rebex.Net.SslCertificateValidationEventArgs>(Rebex_ValidatingCertificate);
                    if (ActiveProfile.HttpProxy.Length > 0) zonechartwc.Proxy = GetWebProxyXP();
                    zonechartfilecontents = zonechartwc.DownloadString(new Uri(ServiceUrls.GetIntlZoneTableUrl + "?input=" + GetLastIntlZoneChartFileVersion()));
                }
            }
            // Only replies longer than eight characters replace the saved file. The first eight
            // characters become InternationalZoneChartFileVersion, and the whole reply, those
            // eight included, is written. For example, a 20-character reply takes its version from
            // characters 0 to 7 and writes all 20. A reply of eight characters or fewer leaves the
            // file and the version as they were.
            if (zonechartfilecontents.Length > 8)
            {
                InternationalZoneChartFileVersion = zonechartfilecontents.Substring(0, 8);
                // The old file is deleted before the new reply is written in its place.
                if (File.Exists(zonechartfilepath)) File.Delete(zonechartfilepath);
                using (StreamWriter zonechartsw = new StreamWriter(zonechartfilepath))
                {
                    zonechartsw.Write(zonechartfilecontents);
                }
            }
            // Any existing file is loaded, whether it is fresh or left from an earlier run. When
            // no file exists, nothing is loaded and no error is raised.
            if (File.Exists(zonechartfilepath))
            {
                if (!Quatalix.Rates.RateDll.LoadIntlZoneFileAtPath(new StringBuilder(zonechartfilepath)))
                {
                    // A load failure is turned into an exception for the caller.
                    throw new Exception("LoadIntlZoneFileAtPath() failed.");
                }
            }
        }

        /// <summary>
        /// Download a price file from Webservice request and save it as a real price file.
        /// </summary>
        /// <param name="url">webservice url</param>
        /// <param name="savetopath">price file path</param>
        private void DownloadPriceFile(string url, string savetopath)
        {
            string pricefilecontents = string.Empty;
            // WebClient for Win7
            using (WebClient getfilewc = new WebClient())
            {
                if (ActiveProfile.HttpProxy.Length > 0) getfilewc.Proxy = GetProxy();
                // Download errors are not caught here. They reach the caller, where in
                // DownloadAndRegisterPriceFiles they end the whole batch.
                pricefilecontents = getfilewc.DownloadString(new Uri(url));
            }
            // An empty reply writes nothing, so no file is created at savetopath.
            if (pricefilecontents.Length > 0)
            {
                XmlDocument xdoc = new XmlDocument();
                // The reply must be well-formed XML, or LoadXml throws to the caller.
                xdoc.LoadXml(pricefilecontents);
                XmlNode root = xdoc.DocumentElement;
                string blob = string.Empty;
                // Only the text of the root's Blob child element is saved. Without a Blob element,
                // an empty file is written.
                if (root["Blob"] != null)
                {
                    blob = root["Blob"].InnerText;
                }
                // Any existing file is removed first, so the saved file holds only this reply's
                // Blob text.
                if (File.Exists(savetopath)) File.Delete(savetopath);
                using (StreamWriter streamwriter = new StreamWriter(savetopath))
                {
                    streamwriter.Write(blob);
                }
            }
        }

        /// <summary>
        /// Download a price file from Webservie request and saved it as a real price file. 
        /// for Windows XP
        /// </summary>
        /// <param name="url">webservice url</param>
        /// <param name="savetopath">price file path</param>
        private void DownloadPriceFileXP(string url, string savetopath)
        {
            string pricefilecontents = string.Empty;
            // WebClient for WinXP
            using (Rebex.Net.WebClient getfilewc = new Rebex.Net.WebClient())
            {
                // Unlike DownloadPriceFile, the proxy from GetWebProxyXP is assigned whether or
                // not the profile defines an HTTP proxy.
                getfilewc.Proxy = GetWebProxyXP();
                // Server certificates are checked through Rebex_ValidatingCertificate, as in the
                // zone chart download.
                getfilewc.ValidatingCertificate += new EventHandler<Rebex.Net.SslCertificateValidationEventArgs>(Rebex_ValidatingCertificate);
                pricefilecontents = getfilewc.DownloadString(new Uri(url));
            }
            // The reply is handled exactly as in DownloadPriceFile: the Blob text is saved and an
            // empty reply is ignored.
            if (pricefilecontents.Length > 0)
            {
                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(pricefilecontents);
                XmlNode root = xdoc.DocumentElement;
                string blob = string.Empty;
                if (root["Blob"] != null)
                {
                    blob = root["Blob"].InnerText;
                }
                if (File.Exists(savetopath)) File.Delete(savetopath);
                using (StreamWriter streamwriter = new StreamWriter(savetopath))
                {
                    streamwriter.Write(blob);
                }
            }
        }

        /// <summary>
        /// Update balance text.
        /// </summary>
        private void UpdateBalanceText()
        {
            // For CNS BPro clients, we are not displaying the account & return label account balance. Hence will not update the balance text.
            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                // In these modes the label is cleared and the method returns early, so
                // elsPostageBalance is not updated.
                this.MainStatusLBL2.Text = string.Empty;
                return;
            }
            // Phase II
            if (AppMode == "Jalvavia")
            {
                // Jalvavia mode also clears the label and leaves elsPostageBalance unchanged.
                this.MainStatusLBL2.Text = string.Empty;
                return;
            }
            // The format depends on whether the balance has a part below one cent. 12.345 % 0.01
            // is 0.005, so "c3" shows three decimals; 12.34 % 0.01 is 0, so "c2" shows two. A
            // negative balance with a sub-cent part gives a negative remainder and so uses "c2".
            this.MainStatusLBL2.Text = "Account balance: " + OutboundAccount.PostageBalance.ToString(OutboundAccount.PostageBalance % (decimal).01 > 0 ? "c3" : "c2");
            // The static copy is refreshed only on this path, after the label text is set.
            Form1.elsPostageBalance = OutboundAccount.PostageBalance;
            // The return label balance is shown only when reply labels are printed and that
            // account differs from the outbound one. ReturnLabelAccount must be set in that case.
            if (ActiveProfile.bPrintLabelPlusReply && OutboundAccount.AccountNumber != ReturnLabelAccount.AccountNumber)
            {
                this.MainStatusLBL2.Text += ".  Return label account balance: " + ReturnLabelAccount.PostageBalance.ToString(ReturnLabelAccount.PostageBalance % (decimal)0.01 > 0 ? "c3" : "c2");
            }
        }

        /// <summary>
        /// Get postage & delivery commitment information for Priority Mail Express from USPS.
        /// </summary>
        private void GetExpressMailCommitmentInfo()
        {
            // A request starts only when all of these hold: the looked-up order uses one of five
            // Priority Mail Express services; its postal code has five characters; the origin ZIP
            // has five characters; and the worker is idle. The origin is the profile's
            // ElsPOZipCode in ELS, Jalvavia, CNSBP and CNSBPCAT modes, and OriginZip otherwise.
            if (Form1.orderLookUpRecord != null && (Form1.orderLookUpRecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpress || Form1.orderLookUpRecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRateBox || Form1.orderLookUpRecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRateBoxHoldForPickup || Form1.orderLookUpRecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressFlatRateBoxSunday || Form1.orderLookUpRecord.MailClass.MailService == TalleRel.Common.MailService.PriorityMailExpressLegalFlatRateEnvelope) && Form1.orderLookUpRecord.PostalCode.Length == 5 && (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ActiveProfile.ElsPOZipCode.Length == 5 : OriginZip.Length == 5) && !this.ExpressMailCommitmentInfoWorker.IsBusy)
            {
                ExpressMailCommitmentLBL.Cursor = Cursors.WaitCursor;
                // The worker's DoWork handler fills ExpressMailCommitmentResponse on a background
                // thread.
                if (!this.ExpressMailCommitmentInfoWorker.IsBusy) this.ExpressMailCommitmentInfoWorker.RunWorkerAsync();
            }
            else
            {
                // Any failed condition, including a busy worker, shows this message and makes no
                // request.
                MessageBox.Show("Delivery information is not available without a valid destination address.", "Priority Mail Express Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Clean up post-back files that are more than a week old.
        /// </summary>
        private void PostBackFileCleanUpWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker's thread pool thread, so CleanUpOldPostBackFiles runs off the UI
            // thread.
            this.CleanUpOldPostBackFiles();
        }

        /// <summary>
        /// Make a GET request to ExpressMailCommitment webservice.
        /// </summary>
        /// <param name="orderRecord"></param>
        /// <returns></returns>
        private XmlDocument GetExpressMailCommitment(OrderRecord orderRecord)
        {
            // This document is returned whether or not the request succeeds.
            XmlDocument response = new XmlDocument();
            // The endpoint comes from the Quatalix.Galaxy.ExpressMailCommitment app setting,
            // falling back to the built-in USPS address. The request XML is appended directly to
            // it as the XML query value.
            string xmlstr = System.Configuration.ConfigurationManager.AppSettings["Quatalix.Galaxy.ExpressMailCommitment"]
                ?? "https://secure.shippingapis.com/ShippingAPI.dll?API=ExpressMailCommitment&XML=";
            // CNSBP and CNSBPCAT modes send their own credential attributes. Both branches send
            // the origin ZIP, the destination ZIP from the static orderLookUpRecord and the
            // postmark date as MM/dd/yyyy.
            if (AppMode == "CNSBP" || AppMode == "CNSBPCAT")
            {
                xmlstr += "<ExpressMailCommitmentRequest USERID=\"YOUR_CNS_USPS_USERID\" PASSWORD=\"YOUR_CNS_USPS_PASSWORD\"><OriginZIP>" + (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ActiveProfile.ElsPOZipCode : OriginZip) + "</OriginZIP><DestinationZIP>" + orderLookUpRecord.PostalCode + "</DestinationZIP><Date>" + PostmarkDatePicker.Value.ToString("MM/dd/yyyy") + "</Date></ExpressMailCommitmentRequest>";
            }
            else
            {
                xmlstr += "<ExpressMailCommitmentRequest USERID=\"YOUR_USPS_USERID\" PASSWORD=\"YOUR_USPS_PASSWORD\"><OriginZIP>" + (AppMode == "ELS" || AppMode == "Jalvavia" || AppMode == "CNSBP" || AppMode == "CNSBPCAT" ? ActiveProfile.ElsPOZipCode : OriginZip) + "</OriginZIP><DestinationZIP>" + orderLookUpRecord.PostalCode + "</DestinationZIP><Date>" + PostmarkDatePicker.Value.ToString("MM/dd/yyyy") + "</Date></ExpressMailCommitmentRequest>";
            }
            // WebRequest.Create picks the request type from the URL scheme. The timeout is 30,000
            // ms, which is 30 seconds.
            WebRequest webrequest = WebRequest.Create(xmlstr);
            webrequest.ContentType = "application/x-www-form-urlencoded";
            webrequest.Timeout = 30000;
            // Attach HTTP proxy if needed.
            if (ActiveProfile.HttpProxy != "")
            {
                // A proxy is attached only when the profile's HttpProxy is not empty.
                AttachHttpProxy(webrequest);
            }
            try
            {
                // Disposing the response also closes its stream after Load has read it.
                using (WebResponse webresponse = webrequest.GetResponse())
                {
                    Stream stream = webresponse.GetResponseStream();
                    response.Load(stream);
                }
            }
            catch
            {
                // Any exception, including a timeout or an unreadable reply, returns the document
                // created above instead of propagating.
                return response;
            }
            return response;
        }

        /// <summary>
        /// BackgroundWorker for making a GET request to ExpressMailCommitment webservice.
        /// </summary>
        private void ExpressMailCommitmentInfoWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The field is reset first, so a reply from an earlier request does not remain if this
            // one fails.
            ExpressMailCommitmentResponse = new XmlDocument();
            try
            {
                // The static orderLookUpRecord is passed in, the same record
                // GetExpressMailCommitmentInfo checked before starting the worker.
                this.ExpressMailCommitmentResponse = GetExpressMailCommitment(orderLookUpRecord);
            }
            catch
            {
                // An exception from the call leaves a new empty document in the field.
                ExpressMailCommitmentResponse = new XmlDocument();
            }
        }
    }
}
