/*
 * Wraps one ServiceOption value with the text, fee, free-service flag and automation code shown
 * for it. Choosing an option through the first two constructors or the ServiceOption setter fills
 * the description from a fixed table, and DisplayText builds the label from that description and
 * the fee. The ServiceOption, Fee and FreeService setters report each change to the owning
 * ServiceOption_ObjectCollection, when one is attached through Parent, by passing this instance to
 * its ServiceOptionChanged. Two instances are equal when they hold the same ServiceOption,
 * whatever their fee or text.
 */
namespace TalleRel.Common
{
       public class ServiceOptionClass
       {
           private ServiceOption _serviceoption;
           private string _description = string.Empty;
           private decimal _fee;
           private bool _freeservice;
           private string _automationcode;

           /// <summary>
           /// Owning collection, null until set through Parent; while it is null, changes are
           /// reported nowhere.
           /// </summary>
           private ServiceOption_ObjectCollection parent;

           /// <summary>
           /// The description comes from SetDescription, the fee starts at zero and the free flag
           /// at false.
           /// </summary>
           public ServiceOptionClass( ServiceOption serviceoption )
           {
               _serviceoption = serviceoption;
               SetDescription();
           }

           public ServiceOptionClass( ServiceOption serviceoption, bool freeservice )
           {
               _serviceoption = serviceoption;
               _freeservice = freeservice;
               SetDescription();
           }

           /// <summary>
           /// Keeps the caller's description as given and skips SetDescription, so the table text
           /// is not applied; a later assignment to ServiceOption would overwrite it.
           /// </summary>
           public ServiceOptionClass( ServiceOption serviceoption, string description )
           {
               _serviceoption = serviceoption;
               _description = description;
           }

           public ServiceOption ServiceOption
           {
               set
               {
                   _serviceoption = value;
                   // The description is replaced before the parent is notified, so the parent sees
                   // the new text; for an option missing from the table the old description stays.
                   SetDescription();
                   OnServiceOptionChanged();
               }
               get
               {
                   return _serviceoption;
               }
           }

           public string Description
           {
               set
               {
                   // Unlike the other setters, this one does not notify the parent.
                   _description = value;
               }
               get
               {
                   return _description;
               }
           }

           public string DisplayText
           {
               get
               {
                   // The three insurance options get a "Use " prefix and show the fee only when
                   // positive; for example, USPS Insurance with fee 2.50 under an en-US culture
                   // gives "Use USPS Insurance ($2.50)", and with fee 0 gives "Use USPS
                   // Insurance".
                   if ( _serviceoption == TalleRel.Common.ServiceOption.InsuranceQuatalix ||
                        _serviceoption == TalleRel.Common.ServiceOption.InsuranceThirdParty ||
                        _serviceoption == TalleRel.Common.ServiceOption.InsuranceUSPS )
                   {
                       return "Use " + _description + ( _fee > 0 ? " (" + _fee.ToString("c2") + ")" : "" );
                   }
                   else if ( _fee > 0 )
                   {
                       // Other options append the fee in currency format only when it is above
                       // zero; a zero or negative fee shows the description alone, for example
                       // "Certified Mail".
                       return _description + " (" + _fee.ToString("C2") + ")";
                   }
                   else
                       return _description;
               }
           }

           public decimal Fee
           {
               get
               {
                   return _fee;
               }
               set
               {
                   _fee = value;
                   // A positive fee clears the free flag, but a zero or negative fee leaves the
                   // flag as it was, so setting Fee to 0 does not mark the service as free.
                   if ( _fee > 0 )
                   {
                       _freeservice = false;
                   }
                   OnServiceOptionChanged();
               }
           }

           public bool FreeService
           {
               get
               {
                   return _freeservice;
               }
               set
               {
                   // Either value resets the fee to zero, so assigning false also drops any fee
                   // that was set.
                   _freeservice = value;
                   _fee = 0;
                   OnServiceOptionChanged();
               }
           }

           public string AutomationCode
           {
               set
               {
                   _automationcode = value; 
               }
               get
               {
                   return _automationcode; ;
               }
           }

           /// <summary>
           /// Because this is internal, only code in this assembly attaches the owner; assigning it
           /// sends no notification by itself.
           /// </summary>
           internal ServiceOption_ObjectCollection Parent
           {
               set
               {
                   parent = value;
               }
               get
               {
                   return parent;
               }
           }

           /// <summary>
           /// Maps each listed option to its display text, and an unlisted option leaves
           /// _description unchanged. DeliveryConfirmation and ExpressMailTracking both map to
           /// "USPS Tracking".
           /// </summary>
           private void SetDescription()
           {
               if (_serviceoption == ServiceOption.Empty )
               {
                   _description = string.Empty;
               }
               else if ( _serviceoption == ServiceOption.None )
               {
                   _description = "None";
               }
               else if (_serviceoption == ServiceOption.DeliveryConfirmation)
               {
                   _description = "USPS Tracking";
               } else if (_serviceoption == ServiceOption.DeliveryConfirmationIntl)
               {
                   _description = "E-DelCon";
               }
               else if ( _serviceoption == ServiceOption.QuatalixTracking )
               {
                   _description = "Quatalix Tracking";
               }
               else if( _serviceoption == ServiceOption.SpecialContents  )
               {
                   _description = "Special Handling";
               }
               else if( _serviceoption == ServiceOption.SignatureConfirmation  )
               {
                   _description = "Signature Confirmation";
               }
               else if( _serviceoption == ServiceOption.ExpressMailTracking  )
               {
                   _description = "USPS Tracking";
               }
               else if (_serviceoption == ServiceOption.DestinationConfirm)
               {
                   _description = "Destination Confirm";
               }
               else if ( _serviceoption == ServiceOption.InsuranceQuatalix )
               {
                   _description = "Quatalix Insurance";
               }
               else if ( _serviceoption == ServiceOption.InsuranceUSPS )
               {
                   _description = "USPS Insurance";
               }
               else if ( _serviceoption == ServiceOption.InsuranceThirdParty )
               {
                   _description = "Third Party Insurance";
                   // Third-party insurance also has its fee zeroed here, so it shows with no price
                   // until Fee is set again.
                   _fee = 0;
               }
               else if( _serviceoption == ServiceOption.StealthPostage  )
               {
                   _description = "Stealth Postage";
               }
               else if ( _serviceoption == ServiceOption.NonMachinable )
               {
                   _description = "Non-Machinable";
               }
               else if ( _serviceoption == ServiceOption.Oversize )
               {
                   _description = "Oversize";
               }
               else if( _serviceoption == ServiceOption.BalloonRate )
               {
                   _description = "Balloon Rate";
               }
               else if( _serviceoption == ServiceOption.COD  )
               {
                   _description = "COD";
               }
               else if( _serviceoption == ServiceOption.RegisteredMail  )
               {
                   _description = "Registered Mail";
               }
               else if ( _serviceoption == ServiceOption.CertifiedMail )
               {
                   _description = "Certified Mail";
               }
               else if ( _serviceoption == ServiceOption.ReturnReceipt )
               {
                   _description = "Return Receipt";
               }
               else if( _serviceoption == ServiceOption.SignatureWaiver  )
               {
                   _description = "Signature Waiver";
               }
               else if( _serviceoption == ServiceOption.ExpressSaturdayDelivery  )
               {
                   _description = "Saturday Delivery";
               } else if( _serviceoption == ServiceOption.Express1030amDelivery  )
               {
                   _description = "10:30am Delivery";
               }
               else if ( _serviceoption == ServiceOption.ExpressSundayDelivery )
               {
                   _description = "Sunday Delivery";
               }
               else if ( _serviceoption == ServiceOption.ExpressHolidayDelivery )
               {
                   _description = "Holiday Delivery";
               }
               else if( _serviceoption == ServiceOption.RestrictedDelivery  )
               {
                   _description = "Restricted Delivery";
               } else if( _serviceoption == ServiceOption.AdultSignatureRequired  )
               {
                   _description = "Adult Sig. Required";
               } else if( _serviceoption == ServiceOption.AdultSignatureRestrictedDelivery  )
               {
                   _description = "Adult Sig. Restricted";
               } else if (_serviceoption == ServiceOption.HoldForPickup)
               {
                   _description = "Hold For Pickup";
               }
           }

           /// <summary>
           /// Returns DisplayText, so lists or controls that show the object through ToString
           /// display the fee-decorated label.
           /// </summary>
           public override string ToString()
           {
               return DisplayText;
           }
           
           /// <summary>
           /// Compares only ServiceOption, so instances that differ in fee, description or free
           /// flag still count as equal; an argument that is not a ServiceOptionClass gives false.
           /// </summary>
           public override bool Equals( object obj )
           {
               if ( obj == null )
                   return false;

               ServiceOptionClass serviceoptionclass = obj as ServiceOptionClass;
               if ( serviceoptionclass == null )
                   return false;

               return this.ServiceOption == serviceoptionclass.ServiceOption;
           }

           /// <summary>
           /// Because the value is constant, every instance shares one hash code, which stays
           /// consistent with Equals however the fields change.
           /// </summary>
           public override int GetHashCode()
           {
               return 1;
           }

           /// <summary>
           /// Called after a ServiceOption, Fee or FreeService change; it does nothing while no
           /// parent is attached.
           /// </summary>
           private void OnServiceOptionChanged()
           {
               if ( Parent != null )
               {
                   Parent.ServiceOptionChanged( this );
               }
           }
       }
}
