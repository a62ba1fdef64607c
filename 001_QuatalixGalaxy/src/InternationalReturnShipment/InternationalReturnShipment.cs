/*
 * Builds, prices, labels and voids return shipments that travel from a customer address in Canada
 * or France back to a US address, using the Quatalix global shipping web service over WCF. All
 * state lives in fields that callers and InternationalReturnShipmentForm set through the
 * properties: addresses, package size and value, carrier options and a customs dataset. Settings
 * and customs data are kept in XML files whose names depend on _toCountryCode ("CA" picks the
 * Canada Post files, any other value picks the France files), so the country code must be set
 * before a load or save. At construction the code is still empty, so the France files are read;
 * EditOptions sets the code and reloads the settings. CreateShipment and UpdateShipmentPrice build
 * their requests from the same fields, with the from and to roles swapped, and a created label is
 * kept in InternationalReturnLabel and written to the postage log.
 */
#region | Referenced Namespaces |
using System;
using System.Data;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using Quatalix;
using Quatalix.Galaxy;
using Quatalix.Galaxy.QuatalixGlobalShippingService1;
#endregion

namespace InternationalReturnShipment
{
    /// <summary>
    /// Holds one return shipment's settings between dialog edits and service calls; a single
    /// instance can load, save, rate, label and void, in any order the caller chooses.
    /// </summary>
    public class InternationalReturnShipment
    {
        #region | Shipment Settings |

        /// <summary>
        /// Replaced by the service response each time CreateShipment succeeds; it stays null until
        /// the first label is created, and a failed call leaves the previous label in place.
        /// </summary>
        public Quatalix.Galaxy.QuatalixGlobalShippingService1.Label InternationalReturnLabel
        {
            get { return _label; }
            set { _label = value; } 
        }

        /// <summary>
        /// Folder that is joined with the per-country file names on every load and save, so a
        /// change here affects only later reads and writes.
        /// </summary>
        public string SettingsPath
        {
            get { return _settingsPath; }
            set { _settingsPath = value; }
        }
        
        /// <summary>
        /// Saved as the enum's description text and matched back against those same descriptions in
        /// LoadSettings, so renaming a description orphans values saved earlier.
        /// </summary>
        public Service ShipmentService
        {
            get { return _shipmentService; }
            set { _shipmentService = value; }
        }
        
        public DateTime PostmarkDate
        {
            get { return _postmarkDate; }
            set { _postmarkDate = value; }
        }
       
        /// <summary>
        /// When true, Canada rate and label requests add a Canada Post insurance option for
        /// PackageValue in USD; La Poste requests ignore it.
        /// </summary>
        public bool Insurance
        {
            get { return _insurance; }
            set { _insurance = value; }
        }

        /// <summary>
        /// The three notification flags reach only Canada Post label requests, and only when at
        /// least one of them is true.
        /// </summary>
        public bool NotificationOnDelivery
        {
            get { return _notificationOnDelivery; }
            set { _notificationOnDelivery = value; }
        }

        public bool NotificationOnException
        {
            get { return _notificationOnException; }
            set { _notificationOnException = value; }
        }

        public bool NotificationOnShipment
        {
            get { return _notificationOnShipment; }
            set { _notificationOnShipment = value; }
        }

        public string NotificationEmail
        {
            get { return _notificationEmail; }
            set { _notificationEmail = value; }
        }

        #endregion

        #region | From Address Settings |

        public string FromCompanyName
        {
            get { return _fromCompanyName; }
            set { _fromCompanyName = value; }
        }

        public string FromName
        {
            get { return _fromName; }
            set { _fromName = value; }
        }

        public string FromAddressLine1
        {
            get { return _fromAddressLine1; }
            set { _fromAddressLine1 = value; }
        }

        public string FromAddressLine2
        {
            get { return _fromAddressLine2; }
            set { _fromAddressLine2 = value; }
        }

        public string FromAddressLine3
        {
            get { return _fromAddressLine3; }
            set { _fromAddressLine3 = value; }
        }

        public string FromAddressLine4
        {
            get { return _fromAddressLine4; }
            set { _fromAddressLine4 = value; }
        }

        public string FromCity
        {
            get { return _fromCity; }
            set { _fromCity = value; }
        }

        public string FromStateProvince
        {
            get { return _fromStateProvince; }
            set { _fromStateProvince = value; }
        }

        public string FromPostalCode
        {
            get { return _fromPostalCode; }
            set { _fromPostalCode = value; }
        }

        public string FromPostalCodePlus4
        {
            get { return _fromPostalCodePlus4; }
            set { _fromPostalCodePlus4 = value; }
        }

        public string FromCountryCode
        {
            get { return _fromCountryCode; }
            set { _fromCountryCode = value; }
        }

        public string FromCountryName
        {
            get { return _fromCountryName; }
            set { _fromCountryName = value; }
        }

        public string FromPhone
        {
            get { return _fromPhone; }
            set { _fromPhone = value; }
        }

        public string FromEmail
        {
            get { return _fromEmail; }
            set { _fromEmail = value; }
        }

        public string FromAddressFull
        {
            get
            {
                string addressLine = string.Empty;

                if (_fromName.Trim().Length > 0) addressLine += (_fromName.Trim() + Environment.NewLine);
                if (_fromCompanyName.Trim().Length > 0) addressLine += (_fromCompanyName.Trim() + Environment.NewLine);
                if (_fromAddressLine1.Trim().Length > 0) addressLine += (_fromAddressLine1.Trim() + Environment.NewLine);
                if (_fromAddressLine2.Trim().Length > 0) addressLine += (_fromAddressLine2.Trim() + Environment.NewLine);
                if (_fromAddressLine3.Trim().Length > 0) addressLine += (_fromAddressLine3.Trim() + Environment.NewLine);
                // The last address line gets no line break, and the Trim below removes the break
                // left by whichever earlier line came last.
                if (_fromAddressLine4.Trim().Length > 0) addressLine += (_fromAddressLine4.Trim());
                addressLine = addressLine.Trim();

                string cityLine = string.Empty;

                if (_fromCity.Trim().Length > 0) cityLine += (_fromCity.Trim() + " ");
                if (_fromStateProvince.Trim().Length > 0) cityLine += (_fromStateProvince.Trim() + " ");
                if (_fromPostalCode.Trim().Length > 0) cityLine += (_fromPostalCode.Trim());
                // Trimming drops the trailing space when the postal code is blank; for example,
                // "Reno NV " becomes "Reno NV".
                cityLine = cityLine.Trim();

                if (cityLine.Length > 0) addressLine += (Environment.NewLine + cityLine);

                // The country line is appended even when the name is empty, in which case the text
                // ends with a line break.
                addressLine += (Environment.NewLine + _fromCountryName);

                return addressLine;
            }
        }

        #endregion

        #region | To Address Settings |

        public string ToCompanyName
        {
            get { return _toCompanyName; }
            set { _toCompanyName = value; }
        }

        public string ToName
        {
            get { return _toName; }
            set { _toName = value; }
        }

        public string ToAddressLine1
        {
            get { return _toAddressLine1; }
            set { _toAddressLine1 = value; }
        }

        public string ToAddressLine2
        {
            get { return _toAddressLine2; }
            set { _toAddressLine2 = value; }
        }

        public string ToAddressLine3
        {
            get { return _toAddressLine3; }
            set { _toAddressLine3 = value; }
        }

        public string ToAddressLine4
        {
            get { return _toAddressLine4; }
            set { _toAddressLine4 = value; }
        }

        public string ToCity
        {
            get { return _toCity; }
            set { _toCity = value; }
        }

        /// <summary>
        /// Returns the result of Form1.GetCanadaProvinceCode only when it is exactly two characters
        /// long, and otherwise the stored text unchanged. CreateShipment sends this converted
        /// value, while ToAddressFull prints the raw field.
        /// </summary>
        public string ToStateProvince
        {
            get 
            {
                string stateCode = Form1.GetCanadaProvinceCode(_toStateProvince);
                if (stateCode.Length == 2)
                    return stateCode;

                return _toStateProvince;
            }
            set { _toStateProvince = value; }
        }

        public string ToPostalCode
        {
            get { return _toPostalCode; }
            set { _toPostalCode = value; }
        }

        public string ToCountryCode
        {
            get { return _toCountryCode; }
            set { _toCountryCode = value; }
        }

        public string ToCountryName
        {
            get { return _toCountryName; }
            set { _toCountryName = value; }
        }

        public string ToPhone
        {
            get { return _toPhone; }
            set { _toPhone = value; }
        }

        public string ToEmail
        {
            get { return _toEmail; }
            set { _toEmail = value; }
        }

        /// <summary>
        /// Builds its text the same way as FromAddressFull, from the customer-side fields and the
        /// raw state or province text.
        /// </summary>
        public string ToAddressFull
        {
            get
            {
                string addressLine = string.Empty;

                if (_toName.Trim().Length > 0) addressLine += (_toName.Trim() + Environment.NewLine);
                if (_toCompanyName.Trim().Length > 0) addressLine += (_toCompanyName.Trim() + Environment.NewLine);
                if (_toAddressLine1.Trim().Length > 0) addressLine += (_toAddressLine1.Trim() + Environment.NewLine);
                if (_toAddressLine2.Trim().Length > 0) addressLine += (_toAddressLine2.Trim() + Environment.NewLine);
                if (_toAddressLine3.Trim().Length > 0) addressLine += (_toAddressLine3.Trim() + Environment.NewLine);
                if (_toAddressLine4.Trim().Length > 0) addressLine += (_toAddressLine4.Trim());
                addressLine = addressLine.Trim();

                string cityLine = string.Empty;

                if (_toCity.Trim().Length > 0) cityLine += (_toCity.Trim() + " ");
                if (_toStateProvince.Trim().Length > 0) cityLine += (_toStateProvince.Trim() + " ");
                if (_toPostalCode.Trim().Length > 0) cityLine += (_toPostalCode.Trim());
                cityLine = cityLine.Trim();

                if (cityLine.Length > 0) addressLine += (Environment.NewLine + cityLine);

                addressLine += (Environment.NewLine + _toCountryName);

                return addressLine;
            }
        }

        #endregion

        #region | Order Details |

        /// <summary>
        /// Passed unchanged to the postage log together with the request and the returned label
        /// after a successful CreateShipment.
        /// </summary>
        public OrderRecord Orderrecord
        {
            get { return _orderrecord; }
            set { _orderrecord = value; }
        }

        public string ReferenceID
        {
            get { return _referenceID; }
            set { _referenceID = value; }
        }

        public string PartnerID
        {
            get { return _partnerID; }
            set { _partnerID = value; }
        }

        /// <summary>
        /// Parsed with Convert.ToInt32 in every service request, so an empty or non-numeric value
        /// throws FormatException before anything is sent.
        /// </summary>
        public string AccountNumber
        {
            get { return _accountNumber; }
            set { _accountNumber = value; }
        }

        public string PassPhrase
        {
            get { return _passPhrase; }
            set { _passPhrase = value; }
        }

        /// <summary>
        /// Replaced wholesale by LoadCustomsData, and its table is what CheckCustomsData and
        /// CalcCustomsWeight read. CreateShipment does not read it, because the label request
        /// carries one fixed customs item built from Weight and PackageValue.
        /// </summary>
        public CustomsDataSet CustomsDataSet
        {
            get { return _customsDataSet; }
            set { _customsDataSet = value; }
        }

        #endregion

        #region | Customs Settings |

        /// <summary>
        /// Persisted as one of two description strings; any value other than Abandon is saved and
        /// sent as return to sender.
        /// </summary>
        public NonDeliveryOption NonDeliveryOption
        {
            get { return _nonDeliveryOption; }
            set { _nonDeliveryOption = value; }
        }

        /// <summary>
        /// Used as the request weight and as the single customs item weight. When LoadSettings runs
        /// and this value is above 35, a saved Tracked Packet choice is switched to Expedited
        /// Parcel.
        /// </summary>
        public decimal Weight
        {
            get { return _weight; }
            set { _weight = value; }
        }

        /// <summary>
        /// Length, Width and Height are sent only when all three are positive; otherwise all three
        /// go out as zero. For example, 10, 5 and 0 become 0, 0 and 0.
        /// </summary>
        public decimal Length
        {
            get { return _length; }
            set { _length = value; }
        }

        public decimal Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public decimal Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// The same amount is used as the request package value, the customs item value, the
        /// insurance amount and the saved InsuranceValue.
        /// </summary>
        public decimal PackageValue
        {
            get { return _packageValue; }
            set { _packageValue = value; }
        }

        /// <summary>
        /// Round-trips through the settings file as ShowShipmentDialog.
        /// </summary>
        public bool ShowPrintDialog
        {
            get { return _showPrintDialog; }
            set { _showPrintDialog = value; }
        }

        #endregion

        #region | Local Variables |

        protected Service _shipmentService;
        protected Option _shipmentOption;
        protected bool _insurance;

        protected bool _notificationOnDelivery;
        protected bool _notificationOnException;
        protected bool _notificationOnShipment;

        /// <summary>
        /// Written only by CreateShipment, from the label service response.
        /// </summary>
        protected Quatalix.Galaxy.QuatalixGlobalShippingService1.Label _label;

        /// <summary>
        /// Starts as true until a settings file supplies a value.
        /// </summary>
        protected bool _showPrintDialog = true;

        #region | Shipment Settings |

        protected DateTime _postmarkDate = DateTime.Today;
        protected string _notificationEmail = string.Empty;

        #endregion

        #region | Access Path |
        
        protected string _settingsPath = string.Empty;
        protected string _senderAddress = string.Empty;
        protected string _recipientAddress = string.Empty;


        #endregion

        #region | From Address Settings |

        protected string _fromCompanyName = string.Empty;
        protected string _fromName = string.Empty;
        protected string _fromAddressLine1 = string.Empty;
        protected string _fromAddressLine2 = string.Empty;
        protected string _fromAddressLine3 = string.Empty;
        protected string _fromAddressLine4 = string.Empty;
        protected string _fromCity = string.Empty;
        protected string _fromStateProvince = string.Empty;
        protected string _fromPostalCode = string.Empty;
        protected string _fromPostalCodePlus4 = string.Empty;
        protected string _fromCountryCode = string.Empty;
        protected string _fromCountryName = string.Empty;
        protected string _fromPhone = string.Empty;
        protected string _fromEmail = string.Empty;

        #endregion

        #region | To Address Settings |

        protected string _toCompanyName = string.Empty;
        protected string _toName = string.Empty;
        protected string _toAddressLine1 = string.Empty;
        protected string _toAddressLine2 = string.Empty;
        protected string _toAddressLine3 = string.Empty;
        protected string _toAddressLine4 = string.Empty;
        protected string _toCity = string.Empty;
        protected string _toStateProvince = string.Empty;
        protected string _toPostalCode = string.Empty;
        protected string _toCountryCode = string.Empty;
        protected string _toCountryName = string.Empty;
        protected string _toPhone = string.Empty;
        protected string _toEmail = string.Empty;

        #endregion

        #region | Order Details |

        /// <summary>
        /// Created empty so the customs checks can run even when no customs file exists.
        /// </summary>
        protected CustomsDataSet _customsDataSet = new CustomsDataSet();
        protected OrderRecord _orderrecord = new OrderRecord();

        protected string _referenceID = string.Empty;
        protected string _partnerID = string.Empty;
        protected string _accountNumber = string.Empty;
        protected string _passPhrase = string.Empty;

        #endregion

        #region | Customs Settings |

        protected NonDeliveryOption _nonDeliveryOption;

        protected decimal _weight = 0;
        protected decimal _length = 0;
        protected decimal _width = 0;
        protected decimal _height = 0;
        protected decimal _packageValue = 0;

        #endregion

        #endregion
        
        /// <summary>
        /// The order matters: the path must be set before LoadSettings. Expedited Parcel stays the
        /// service when no settings file exists or when the saved service text matches none of the
        /// known descriptions.
        /// </summary>
        public InternationalReturnShipment(string settingsPath)
        {
            _settingsPath = settingsPath;
            _shipmentService = Service.CanadaPost_ExpeditedParcelUSAService;
            _shipmentOption = Option.DeliveryConfirmationOption;
            LoadSettings();
            LoadCustomsData();
        }

        /// <summary>
        /// The country code is set before LoadSettings so that the matching per-country settings
        /// file is shown; customs data is not reloaded here, so the dialog works on the dataset
        /// already in memory.
        /// </summary>
        public void EditOptions(string countrycode, Form Owner)
        {
            _toCountryCode = countrycode;
            LoadSettings();

            InternationalReturnShipmentForm f = new InternationalReturnShipmentForm(false, this);
            f.Owner = Owner;
            // Owner must be non-null, because its Icon is read directly.
            f.Icon = Owner.Icon;

            // Both files are written only when the dialog returns OK; any other result leaves the
            // files untouched.
            if (DialogResult.OK == f.ShowDialog())
            {
                SaveSettings();
                SaveCustomsData();
            }
        }

        /// <summary>
        /// Rebuilds the settings file from the current fields, overwriting the file with a single
        /// row.
        /// </summary>
        public void SaveSettings()
        {
            #region | Create Settings File |

            InternationalReturnShipmentSettings settings = new InternationalReturnShipmentSettings();
            InternationalReturnShipmentSettings.FieldsRow row;

            // A newly constructed dataset has no rows, so this branch adds the single row that the
            // assignments below fill.
            if (settings.Fields.Count == 0)
            {
                row = settings.Fields.NewFieldsRow();
                settings.Fields.AddFieldsRow(row);
            }
            #endregion

            settings.Fields[0].ShipmentService = Helper.GetEnumDescription(_shipmentService);
            settings.Fields[0].Insurance = this._insurance;
            settings.Fields[0].InsuranceValue = this._packageValue;
            settings.Fields[0].NotificationOnDelivery = this._notificationOnDelivery;
            settings.Fields[0].NotificationOnException = this._notificationOnException;
            settings.Fields[0].NotificationOnShipment = this._notificationOnShipment;
            settings.Fields[0].NotificationEmail = this._notificationEmail;

            // Only two non-delivery values are stored, so any option other than Abandon is written
            // as ReturnToSender.
            if (_nonDeliveryOption == NonDeliveryOption.Abandon)
            {
                settings.Fields[0].NonDeliveryInstructions = Helper.GetEnumDescription(NonDeliveryOption.Abandon);
            }
            else
            {
                settings.Fields[0].NonDeliveryInstructions = Helper.GetEnumDescription(NonDeliveryOption.ReturnToSender);
            }

            settings.Fields[0].ShowShipmentDialog = this._showPrintDialog;

            string file = string.Empty;
            // "CA" selects the Canada Post file; every other code, including "FR" and the empty
            // string, selects the France file.
            if (_toCountryCode == "CA")
            {
                file = "Canada Post Settings.xml";
            }
            else
            {
                file = "France Returns Settings.xml";
            }

            // The data is written without its schema; LoadSettings reads it back with the schema
            // ignored as well.
            settings.WriteXml(Path.Combine(_settingsPath,file), XmlWriteMode.IgnoreSchema);
        }

        /// <summary>
        /// When the per-country file is missing, nothing changes, and the fields keep whatever
        /// values they already hold.
        /// </summary>
        public void LoadSettings()
        {
            InternationalReturnShipmentSettings settings = new InternationalReturnShipmentSettings();
            string file = string.Empty;
            if (_toCountryCode == "CA")
            {
                file = "Canada Post Settings.xml";
            }
            else
            {
                file = "France Returns Settings.xml";
            }
            FileInfo fileInfo = new FileInfo(Path.Combine(_settingsPath, file));
            if (fileInfo.Exists)
            {
                settings.ReadXml(Path.Combine(_settingsPath,file), XmlReadMode.IgnoreSchema);

                #region | Set Field Values |

                // Guards against a file with no rows, so the Fields[0] reads below do not fail on
                // an empty table.
                if (settings.Fields.Count == 0)
                {
                    InternationalReturnShipmentSettings.FieldsRow row = settings.Fields.NewFieldsRow();
                    settings.Fields.AddFieldsRow(row);
                }

                // The service is matched by description text against four known services; text
                // that matches none leaves _shipmentService as it was.
                if (settings.Fields[0].ShipmentService == Helper.GetEnumDescription(Service.CanadaPost_ExpeditedParcelUSAService))
                {
                    _shipmentService = Service.CanadaPost_ExpeditedParcelUSAService;
                }
                else if (settings.Fields[0].ShipmentService == Helper.GetEnumDescription(Service.CanadaPost_TrackedPacketUSA))
                {
                    _shipmentService = Service.CanadaPost_TrackedPacketUSA;
                }
                else if (settings.Fields[0].ShipmentService == Helper.GetEnumDescription(Service.CanadaPost_XpresspostUSAService))
                {
                    _shipmentService = Service.CanadaPost_XpresspostUSAService;
                }
                else if (settings.Fields[0].ShipmentService == Helper.GetEnumDescription(Service.FranceLaPoste_AsendiaMarchandisePrioritaireExportSuivi))
                {
                    _shipmentService = Service.FranceLaPoste_AsendiaMarchandisePrioritaireExportSuivi;
                }

                // This check sees the weight held when the method runs. At construction the weight
                // is still 0, so it takes effect only on later loads such as EditOptions, after
                // Weight has been set.
                if (_weight > 35 && _shipmentService == Service.CanadaPost_TrackedPacketUSA) _shipmentService = Service.CanadaPost_ExpeditedParcelUSAService;

                this._insurance = settings.Fields[0].Insurance;
                this._packageValue = settings.Fields[0].InsuranceValue;
                this._notificationOnDelivery = settings.Fields[0].NotificationOnDelivery;
                this._notificationOnException = settings.Fields[0].NotificationOnException;
                this._notificationOnShipment = settings.Fields[0].NotificationOnShipment;
                this._notificationEmail = settings.Fields[0].NotificationEmail;
                // Any text other than the Abandon description, including an empty value, becomes
                // ReturnToSender.
                if (settings.Fields[0].NonDeliveryInstructions == Helper.GetEnumDescription(NonDeliveryOption.Abandon))
                {
                    _nonDeliveryOption = NonDeliveryOption.Abandon;
                }
                else
                {
                    _nonDeliveryOption = NonDeliveryOption.ReturnToSender;
                }

                // Read last, so a file without this column would fail only after the earlier
                // fields were already applied.
                this._showPrintDialog = settings.Fields[0].ShowShipmentDialog;

                #endregion
            }
        }

        /// <summary>
        /// Replaces _customsDataSet from the per-country customs file, or from the fallback file
        /// named in the comment below. When neither file exists, the dataset in memory is kept.
        /// </summary>
        public void LoadCustomsData()
        {
            string file = string.Empty;
            if (_toCountryCode == "CA")
            {
                file = "Canada Post Customs.xml";
            }
            else
            {
                file = "France Returns Customs.xml";
            }
            FileInfo fileInfo = new FileInfo(Path.Combine(_settingsPath, file));
            // Customs saved before they had a file of their own stand in the settings file, which
            // the customs save overwrote; they are read from there until the next save.
            if (!fileInfo.Exists)
                fileInfo = new FileInfo(Path.Combine(_settingsPath, file.Replace(" Customs.xml", " Settings.xml")));
            if (fileInfo.Exists)
            {
                //Populate Customs Data
                string filePath = fileInfo.FullName;
                // A fresh dataset is created before reading, so rows from an earlier load do not
                // pile up.
                _customsDataSet = new CustomsDataSet();

                try
                {
                    _customsDataSet.CustomsDataTable.ReadXml(filePath);
                }
                catch
                {
                    // A read failure resets the dataset to empty, which discards any rows that
                    // were partly loaded, and the error is not passed on.
                    _customsDataSet = new CustomsDataSet();
                }
            }
        }

        /// <summary>
        /// Writes only the customs table for the current country, so it must run after
        /// _toCountryCode is set, just like SaveSettings.
        /// </summary>
        public void SaveCustomsData()
        {
            string file = string.Empty;
            if (_toCountryCode == "CA")
            {
                file = "Canada Post Customs.xml";
            }
            else
            {
                file = "France Returns Customs.xml";
            }
            string filePath = Path.Combine(_settingsPath, file);
            // Only the customs table is serialized, into a per-country customs file kept apart
            // from the settings file.
            XmlSerializer xmls = new XmlSerializer(typeof(CustomsDataSet.CustomsDataTableDataTable));
            // StreamWriter creates the file or truncates an existing one, so the previous customs
            // data is replaced, not appended to.
            TextWriter writer = new StreamWriter(filePath);
            xmls.Serialize(writer, _customsDataSet.CustomsDataTable);
            writer.Close();
        }
        
        #region | Create Shipment Label |

        /// <summary>
        /// Shows the dialog in its shipping mode over this instance. On OK, settings and customs
        /// are saved before the label request, so they stay saved even if CreateShipment then
        /// throws.
        /// </summary>
        public void CreateShipmentLabelPdfWithDialog(Form ownerForm)
        {
            InternationalReturnShipmentForm shippingDialog = new InternationalReturnShipmentForm(true, this);
            shippingDialog.Owner = ownerForm;
            shippingDialog.Icon = ownerForm.Icon;

            if (DialogResult.OK == shippingDialog.ShowDialog())
            {
                SaveSettings();
                SaveCustomsData();
                CreateShipment();
            }
        }

        /// <summary>
        /// Creates the label from the current field values with no dialog and no save; callers must
        /// fill the account, addresses and package fields first.
        /// </summary>
        public void CreateShipmentLabelPdf()
        {
            CreateShipment();
        }

        #endregion

        #region | Void Shipment |

        /// <summary>
        /// Voids labels by tracking number under the given account. Each number becomes one
        /// Shipment entry typed "TrackingNumber", and an empty list sends an empty array.
        /// </summary>
        public VoidShipmentResult VoidShipments(List<string> trackingNumbers, string acctID, string passphrase)
        {
            VoidLabelRequest request = new VoidLabelRequest();
            VoidShipmentResult result = new VoidShipmentResult();

            // HTTPS transport with a user name and password carried in each message. With
            // EstablishSecurityContext off, no security session is negotiated and each call is
            // authenticated on its own.
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            // Raises the received-message and string-content limits above the WCF defaults of
            // 65536 bytes and 8192 characters, so larger responses are accepted.
            binding.MaxReceivedMessageSize = 9553600;
            binding.ReaderQuotas.MaxStringContentLength = 9553600;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            binding.Security.Message.EstablishSecurityContext = false;

            LabelServiceClient client = new LabelServiceClient(binding, new EndpointAddress(Form1.ServiceUrls.QuatalixGlobalShippingUrl));
            client.ClientCredentials.UserName.UserName = "YOUR_SERVICE_USERNAME";
            client.ClientCredentials.UserName.Password = "YOUR_SERVICE_PASSWORD";

            // Convert.ToInt32 turns a null acctID into 0 and throws FormatException on empty or
            // non-numeric text.
            request.AccountId = Convert.ToInt32(acctID);
            request.PassPhrase = passphrase;

            //set the trackingNumbers
            List<Shipment> shipments = new List<Shipment>();
            foreach (string trackingnumber in trackingNumbers)
            {
                Shipment shipment = new Shipment();
                shipment.Type = "TrackingNumber";
                shipment.Value = trackingnumber;
                shipments.Add(shipment);
            }
            request.ShipmentList = shipments.ToArray();
            // Canada Post void data is attached whatever the destination country.
            request.CanadaPost = new VoidShipmentCanadaPostData();

            XmlHelper.GetXmlFromObject(request);

            try
            {
                result = client.VoidShipment(request);
            }
            catch (FaultException<Error> ex)
            {
                Error e = ex.Detail;
                // A service fault reaches callers as a plain Exception carrying only the service's
                // message; other communication errors propagate unchanged.
                throw new Exception(e.Message);
            }
            return result;
        }

        #endregion 

        #region | Create Shipment |

        /// <summary>
        /// Builds a return label request from the current fields and, on success, stores the label
        /// and logs it. The wait cursor is set first and put back to the default only after the
        /// call and the logging complete.
        /// </summary>
        void CreateShipment()
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

            #region | Create Shipment Request |

            CreateLabelRequest request = new CreateLabelRequest();

            // All amounts in the request, including customs and insurance, are stated in USD.
            request.Currency = CurrencyCode.USD;
            request.AccountId = Convert.ToInt32(_accountNumber);
            request.PassPhrase = _passPhrase;
            request.RequesterId = _partnerID;
            request.PartnerTransactionId = _referenceID;
            // The postmark sent is the current UTC time plus one day.
            request.PostmarkDate = DateTime.UtcNow.AddDays(1);
            request.ValidateAddress = false;
            request.PackageValue = _packageValue;

            request.PhysicalAttribute = new PhysicalAttribute();
            request.PhysicalAttribute.Weight = _weight;
            // Each dimension repeats the all-three-positive test, so a partial set of dimensions
            // goes out as zeros.
            request.PhysicalAttribute.Length = (_length > 0 && _width > 0 && _height > 0 ? _length : 0);
            request.PhysicalAttribute.Width = (_length > 0 && _width > 0 && _height > 0 ? _width : 0);
            request.PhysicalAttribute.Height = (_length > 0 && _width > 0 && _height > 0 ? _height : 0);
            
            request.PrintingOption = new PrintingOption();
            request.PrintingOption.ImageFormat = ImageFormat.Pdf;
            request.PrintingOption.ImageResolution = ImageResolution.Dpi300;
            request.PrintingOption.ImageRotation = ImageRotation.None;

            #region | Address Settings |

            // The return starts at the customer address, so the label's from-address is filled
            // from the "To" fields, and the to-address is filled from the "From" fields further
            // down.
            request.FromAddress = new Address();
            request.FromAddress.CompanyName = _toCompanyName;
            request.FromAddress.FirstName = _toName;
            request.FromAddress.AddressLine1 = _toAddressLine1;
            request.FromAddress.AddressLine2 = _toAddressLine2;
            request.FromAddress.AddressLine3 = _toAddressLine3;
            request.FromAddress.AddressLine4 = _toAddressLine4;
            request.FromAddress.City = _toCity;
            // Spaces are removed from the customer postal code; for example, "K1A 0B1" becomes
            // "K1A0B1". The US postal code further down is sent as stored.
            request.FromAddress.PostalCode = _toPostalCode.Replace(" ", string.Empty);
            request.FromAddress.StateProvince = this.ToStateProvince;
            request.FromAddress.CountryCode = _toCountryCode;
            // When the customer phone is blank after trimming, the trimmed US-side phone is used
            // instead.
            request.FromAddress.Phone = (this._toPhone.Trim().Length > 0 ? this._toPhone.Trim() : this._fromPhone.Trim());
            request.FromAddress.Email = _toEmail;

            request.ToAddress = new Address();
            request.ToAddress.CompanyName = _fromCompanyName;
            request.ToAddress.FirstName = _fromName;
            request.ToAddress.AddressLine1 = _fromAddressLine1;
            request.ToAddress.AddressLine2 = _fromAddressLine2;
            request.ToAddress.AddressLine3 = _fromAddressLine3;
            request.ToAddress.AddressLine4 = _fromAddressLine4;
            request.ToAddress.City = _fromCity;
            request.ToAddress.PostalCode = _fromPostalCode;
            request.ToAddress.StateProvince = _fromStateProvince;
            // The destination country is fixed to US, whatever FromCountryCode holds.
            request.ToAddress.CountryCode = "US";
            request.ToAddress.Phone = _fromPhone;
            request.ToAddress.Email = _fromEmail;

            #endregion

            #region | Customs Settings |

            // The customs block is fixed to returned goods with one item of quantity 1 whose
            // weight and value match the package; the customs dataset is not consulted.
            request.CustomsInfo = new CustomsInfo();
            request.CustomsInfo.Currency = CurrencyCode.USD;
            request.CustomsInfo.ContentsType = ContentsType.ReturnedGoods;
            request.CustomsInfo.ContentsExplanation = "returned merchandise";
            if (_nonDeliveryOption == NonDeliveryOption.Abandon)
            {
                request.CustomsInfo.NonDeliveryOption = Quatalix.Galaxy.QuatalixGlobalShippingService1.NonDeliveryOption.Abandon;
            }
            else
            {
                request.CustomsInfo.NonDeliveryOption = Quatalix.Galaxy.QuatalixGlobalShippingService1.NonDeliveryOption.Return;
            }

            request.CustomsInfo.CustomsItems = new CustomsItem[1];
            request.CustomsInfo.CustomsItems[0] = new CustomsItem();

            request.CustomsInfo.CustomsItems[0].Description = "USA Origin Goods Being Returned to Sender";
            request.CustomsInfo.CustomsItems[0].Quantity = 1;
            request.CustomsInfo.CustomsItems[0].Weight = _weight;
            request.CustomsInfo.CustomsItems[0].Value = _packageValue;
            request.CustomsInfo.CustomsItems[0].CountryOfOrigin = "US";
            request.CustomsInfo.CustomsItems[0].HsTariffNumber = "9999.99.99.99";            
            #endregion

            #region | Shipment Settings |

            request.IsReturns = true;

            // "CA" adds Canada Post service data and "FR" adds La Poste data; any other country
            // code sends the request with neither carrier block.
            if (_toCountryCode == "CA")
            {
                #region | Canada Post Service |

                request.CanadaPost = new CreateLabelCanadaPostData();

                // Services other than Xpresspost and Expedited Parcel fall through to Tracked
                // Packet, including a La Poste service value that was loaded while the country was
                // "CA".
                if (_shipmentService == Service.CanadaPost_XpresspostUSAService)
                {
                    request.CanadaPost.XpresspostUSA = new XpresspostUSAServiceData();
                }
                else if (_shipmentService == Service.CanadaPost_ExpeditedParcelUSAService)
                {
                    request.CanadaPost.ExpeditedParcelUSA = new ExpeditedParcelUSAServiceData();
                }
                else
                {
                    request.CanadaPost.TrackedPacketUSA = new TracketPacketUSAServiceData();
                }
                // The shipping point is the same space-stripped customer postal code used as the
                // from-address postal code.
                request.CanadaPost.ShippingPoint = _toPostalCode.Replace(" ", string.Empty);

                //Optional Services
                request.CanadaPost.Options = new Options();

                if (_insurance)
                {
                    request.CanadaPost.Options.Insurance = new InsuranceOption();
                    request.CanadaPost.Options.Insurance.Currency = CurrencyCode.USD;
                    request.CanadaPost.Options.Insurance.Amount = _packageValue;
                    request.CanadaPost.Options.Insurance.InsuranceType = CanadaPostInsuranceType.CanadaPost;
                }

                // A tracking option is always added for Canada Post labels, whatever the
                // notification flags are.
                request.CanadaPost.Options.TrackingOption = new TrackingOption();

                // The notification block is added only when at least one flag is set, and it
                // carries NotificationEmail as stored.
                if (_notificationOnDelivery || _notificationOnException || _notificationOnShipment)
                {
                    request.CanadaPost.Notification = new Notification();
                    request.CanadaPost.Notification.OnDelivery = _notificationOnDelivery;
                    request.CanadaPost.Notification.OnException = _notificationOnException;
                    request.CanadaPost.Notification.OnShipment = _notificationOnShipment;
                    request.CanadaPost.Notification.Email = _notificationEmail;
                }
                #endregion
            }
            else if (_toCountryCode == "FR")
            {
                #region | La Poste Service |
                
                // La Poste offers one service here, so _shipmentService is not consulted for
                // France.
                request.LaPoste = new CreateLabelLaPosteData();
                request.LaPoste.AsendiaMarchandisePrioritaireExportSuivi = new AsendiaMarchandisePrioritaireExportSuiviServiceData();
                #endregion
            }
            #endregion

            #endregion

            #region | Create Shipment Label |

            // The same binding settings as in VoidShipments, built anew for each call.
            WSHttpBinding binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.MaxReceivedMessageSize = 9553600;
            binding.ReaderQuotas.MaxStringContentLength = 9553600;
            binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
            binding.Security.Message.EstablishSecurityContext = false;

            LabelServiceClient client = new LabelServiceClient(binding, new EndpointAddress(Form1.ServiceUrls.QuatalixGlobalShippingUrl));
            client.ClientCredentials.UserName.UserName = "YOUR_SERVICE_USERNAME";
            client.ClientCredentials.UserName.Password = "YOUR_SERVICE_PASSWORD";

            try
            {
                // If this call throws, _label keeps its previous value, and the logging below is
                // skipped.
                _label = client.CreateLabel(request);
                
            }
            catch (FaultException<Error> ex)
            {
                Error e = ex.Detail;
                throw new Exception(e.Message);
            }

            // Runs only after a label has been returned, so each log row matches a created label.
            Form1.PostageLog.AddNewEgsPostagePrintRow(_orderrecord, request, _label);
            #endregion

            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }
        #endregion

        #region | Rate Request |

        /// <summary>
        /// Requests a price for the same route and package as CreateShipment, with no addresses
        /// beyond postal and country codes, no customs, printing or notification data, and it
        /// returns the service's Rate. Service faults are rethrown as plain Exceptions, and a
        /// FormatException from the account number also propagates.
        /// </summary>
        public Rate UpdateShipmentPrice()
        {
            Rate price = null;

            try
            {
                #region | HTTP Binding |

                // Unlike the label and void bindings, this one uses a lower message-size limit and
                // leaves the string-content quota at its default.
                WSHttpBinding binding = new WSHttpBinding(SecurityMode.TransportWithMessageCredential);
                binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                binding.MaxReceivedMessageSize = 6553600;
                binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                binding.Security.Message.EstablishSecurityContext = false;

                LabelServiceClient client = new LabelServiceClient(binding, new EndpointAddress(Form1.ServiceUrls.QuatalixGlobalShippingUrl));
                client.ClientCredentials.UserName.UserName = "YOUR_SERVICE_USERNAME";
                client.ClientCredentials.UserName.Password = "YOUR_SERVICE_PASSWORD";

                #endregion

                #region | Rate Request |

                GetRateRequest request = new GetRateRequest();
                request.Currency = CurrencyCode.USD;

                request.AccountId = Convert.ToInt32(_accountNumber);
                request.PassPhrase = _passPhrase;
                request.RequesterId = _partnerID;
                request.PartnerTransactionId = _referenceID;

                // The same role swap as in CreateShipment: the customer postal code, with spaces
                // removed, is the origin and the US postal code is the destination.
                request.FromPostalCode = _toPostalCode.Replace(" ", string.Empty);
                request.FromCountryCode = _toCountryCode;
                request.ToPostalCode = _fromPostalCode;
                request.ToCountryCode = "US";

                request.PhysicalAttribute = new PhysicalAttribute();
                request.PhysicalAttribute.Weight = _weight;
                request.PhysicalAttribute.Length = (this._length > 0 && this._width > 0 && this._height > 0 ? this._length : 0);
                request.PhysicalAttribute.Width = (this._length > 0 && this._width > 0 && this._height > 0 ? this._width : 0);
                request.PhysicalAttribute.Height = (this._length > 0 && this._width > 0 && this._height > 0 ? this._height : 0);
                request.IsReturns = true;

                // Carrier selection follows the same CA/FR branching and service fallback as
                // CreateShipment, so the rate and the label are requested for the same service.
                if (_toCountryCode == "CA")
                {
                    #region | Canada Post |

                    request.CanadaPost = new GetRateCanadaPostData();

                    if (_shipmentService == Service.CanadaPost_XpresspostUSAService)
                    {
                        request.CanadaPost.XpresspostUSA = new XpresspostUSAServiceData();
                    }
                    else if (_shipmentService == Service.CanadaPost_ExpeditedParcelUSAService)
                    {
                        request.CanadaPost.ExpeditedParcelUSA = new ExpeditedParcelUSAServiceData();
                    }
                    else
                    {
                        request.CanadaPost.TrackedPacketUSA = new TracketPacketUSAServiceData();
                    }

                    request.CanadaPost.Options = new Options();
                    request.CanadaPost.Options.TrackingOption = new TrackingOption();

                    if (_insurance)
                    {
                        request.CanadaPost.Options.Insurance = new InsuranceOption();
                        request.CanadaPost.Options.Insurance.Currency = CurrencyCode.USD;
                        request.CanadaPost.Options.Insurance.Amount = _packageValue;
                        request.CanadaPost.Options.Insurance.InsuranceType = CanadaPostInsuranceType.CanadaPost;
                    }
                    #endregion
                }
                else if (_toCountryCode == "FR")
                {
                    #region | La Poste |

                    request.LaPoste = new GetRateLaPosteData();
                    request.LaPoste.AsendiaMarchandisePrioritaireExportSuivi = new AsendiaMarchandisePrioritaireExportSuiviServiceData();

                    #endregion
                }

                XmlHelper.GetXmlFromObject(request);

                #endregion

                #region | Call Rate |

                // A returned price is not stored in any field; callers must keep it themselves.
                price = client.GetRate(request);

                #endregion
            }
            catch (FaultException<Error> ex)
            {
                price = null;
                Error e = ex.Detail;
                throw new Exception(e.Message);
            }

            return price;

        }

        #endregion

        #region | Customs Data Functions |

        /// <summary>
        /// Validates the customs lines and records the outcome in each row's IsCompleteLine column.
        /// A row counts as used when its description is non-blank, its weight is above 0 or its
        /// value is above 0. A used row is complete only with quantity &gt; 0, a trimmed
        /// description of at least 4 characters, weight &gt; 0, value &gt; 0 and a non-blank
        /// country. The method returns true only when no row is incomplete and at least one used
        /// row is complete.
        /// </summary>
        public bool CheckCustomsData()
        {
            bool boolErrorFound = false;
            int result = 0;

            //We need to check each line item as they are not mandatory, but if not blank, then must be valid information.
            foreach (DataRow row in _customsDataSet.CustomsDataTable.Rows)
            {
                // The null tests do not catch DBNull cells, so Weight, Value and Quantity must
                // hold numeric values when they are reached here; a DBNull cell makes Convert
                // throw InvalidCastException.
                if (((row["Description"] != null && row["Description"].ToString().Trim().Length > 0) || (row["Weight"] != null && Convert.ToInt32(row["Weight"]) > 0) || (row["Value"] != null && Convert.ToDecimal(row["Value"]) > 0)))
                {
                    row["IsCompleteLine"] = ((row["Quantity"] != null && Convert.ToInt32(row["Quantity"]) > 0) && (row["Description"] != null && row["Description"].ToString().Trim().Length >= 4) && (row["Weight"] != null && Convert.ToInt32(row["Weight"]) > 0) && (row["Value"] != null && Convert.ToDecimal(row["Value"]) > 0) && (row["Country"] != null && row["Country"].ToString().Trim().Length > 0));

                    if ((bool)row["IsCompleteLine"])
                    {
                        result++;
                    }
                }
                else
                {
                    // Blank rows are marked complete so they neither fail validation nor count
                    // toward the required complete line.
                    row["IsCompleteLine"] = true;
                }

                if (!(bool)row["IsCompleteLine"])
                {
                    boolErrorFound = true;
                }
            }

            // For example, row A with "Shoes", quantity 1, weight 2, value 30 and country "US",
            // plus an all-blank row B, returns true. Changing A's description to "Hat" makes A
            // incomplete and returns false. An empty table returns false because no line counted.
            if (!boolErrorFound && result > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sums quantity × weight over the rows that CheckCustomsData treats as used, converting
        /// each value to an int. For example, rows (2, 3) and (1, 5) give 2×3 + 1×5 = 11, and blank
        /// rows add nothing.
        /// </summary>
        public int CalcCustomsWeight()
        {
            int result = 0;

            foreach (DataRow row in _customsDataSet.CustomsDataTable.Rows)
            {
                if (((row["Description"] != null && row["Description"].ToString().Trim().Length > 0) || (row["Weight"] != null && Convert.ToInt32(row["Weight"]) > 0) || (row["Value"] != null && Convert.ToDecimal(row["Value"]) > 0)))
                {
                    result += (Convert.ToInt32(row["Quantity"]) * Convert.ToInt32(row["Weight"]));
                }
            }

            return result;
        }
        #endregion
    }
}
